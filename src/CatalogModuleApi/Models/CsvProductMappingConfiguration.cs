namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// How the columns of a CSV file map to product properties.
    /// </summary>
    public class CsvProductMappingConfiguration
    {
        /// <summary>The column delimiter.</summary>
        [JsonProperty(PropertyName = "delimiter")]
        public string Delimiter { get; set; }

        /// <summary>The file's column names.</summary>
        [JsonProperty(PropertyName = "csvColumns")]
        public IList<string> CsvColumns { get; set; }

        /// <summary>The property maps.</summary>
        [JsonProperty(PropertyName = "propertyMaps")]
        public IList<CsvProductPropertyMap> PropertyMaps { get; set; }
    }
}
