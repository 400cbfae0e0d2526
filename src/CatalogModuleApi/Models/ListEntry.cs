namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A category or product in a catalog listing.
    /// </summary>
    public class ListEntry
    {
        /// <summary>The entry's id.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>"product" or "category".</summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>The entry's code.</summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>The entry's name.</summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
