namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// What a list entry search looks for.
    /// </summary>
    public class SearchCriteria
    {
        /// <summary>The catalog's id.</summary>
        [JsonProperty(PropertyName = "catalogId")]
        public string CatalogId { get; set; }

        /// <summary>The category's id; none means the catalog's root.</summary>
        [JsonProperty(PropertyName = "categoryId")]
        public string CategoryId { get; set; }

        /// <summary>Text that an entry's code or name contains.</summary>
        [JsonProperty(PropertyName = "keyword")]
        public string Keyword { get; set; }

        /// <summary>How many entries to skip.</summary>
        [JsonProperty(PropertyName = "skip")]
        public int? Skip { get; set; }

        /// <summary>How many entries to return.</summary>
        [JsonProperty(PropertyName = "take")]
        public int? Take { get; set; }
    }
}
