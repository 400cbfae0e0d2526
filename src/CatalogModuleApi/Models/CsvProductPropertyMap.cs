namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The CSV column of one product property.
    /// </summary>
    public class CsvProductPropertyMap
    {
        /// <summary>The product property.</summary>
        [JsonProperty(PropertyName = "entityColumnName")]
        public string EntityColumnName { get; set; }

        /// <summary>The CSV column, or null.</summary>
        [JsonProperty(PropertyName = "csvColumnName")]
        public string CsvColumnName { get; set; }
    }
}
