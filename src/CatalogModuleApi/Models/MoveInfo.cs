namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Where list entries move to.
    /// </summary>
    public class MoveInfo
    {
        /// <summary>The target catalog's id.</summary>
        [JsonProperty(PropertyName = "catalog")]
        public string Catalog { get; set; }

        /// <summary>The target category's id; none means the catalog's root.</summary>
        [JsonProperty(PropertyName = "category")]
        public string Category { get; set; }

        /// <summary>The entries to move.</summary>
        [JsonProperty(PropertyName = "listEntries")]
        public IList<ListEntry> ListEntries { get; set; }
    }
}
