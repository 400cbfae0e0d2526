namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// What a CSV export writes.
    /// </summary>
    public class CsvExportInfo
    {
        /// <summary>The catalog to export.</summary>
        [JsonProperty(PropertyName = "catalogId")]
        public string CatalogId { get; set; }

        /// <summary>The column mapping.</summary>
        [JsonProperty(PropertyName = "configuration")]
        public CsvProductMappingConfiguration Configuration { get; set; }
    }
}
