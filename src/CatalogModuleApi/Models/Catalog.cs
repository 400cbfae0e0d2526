namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A catalog.
    /// </summary>
    public class Catalog
    {
        /// <summary>The catalog's id.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>The catalog's name.</summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>Whether the catalog is virtual.</summary>
        [JsonProperty(PropertyName = "isVirtual")]
        public bool? IsVirtual { get; set; }
    }
}
