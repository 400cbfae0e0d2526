namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// What a CSV import reads.
    /// </summary>
    public class CsvImportInfo
    {
        /// <summary>The catalog to import into.</summary>
        [JsonProperty(PropertyName = "catalogId")]
        public string CatalogId { get; set; }

        /// <summary>The CSV file's path or URL.</summary>
        [JsonProperty(PropertyName = "fileUrl")]
        public string FileUrl { get; set; }

        /// <summary>The column mapping.</summary>
        [JsonProperty(PropertyName = "configuration")]
        public CsvProductMappingConfiguration Configuration { get; set; }
    }
}
