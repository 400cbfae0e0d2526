namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A link of a product or category into a catalog and category.
    /// </summary>
    public class ListEntryLink
    {
        /// <summary>The linked entry's id.</summary>
        [JsonProperty(PropertyName = "listEntryId")]
        public string ListEntryId { get; set; }

        /// <summary>"product" or "category".</summary>
        [JsonProperty(PropertyName = "listEntryType")]
        public string ListEntryType { get; set; }

        /// <summary>The catalog linked into.</summary>
        [JsonProperty(PropertyName = "catalogId")]
        public string CatalogId { get; set; }

        /// <summary>The category linked into; none means the catalog's root.</summary>
        [JsonProperty(PropertyName = "categoryId")]
        public string CategoryId { get; set; }
    }
}
