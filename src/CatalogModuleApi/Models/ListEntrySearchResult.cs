namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The entries a search found.
    /// </summary>
    public class ListEntrySearchResult
    {
        /// <summary>How many entries matched.</summary>
        [JsonProperty(PropertyName = "totalCount")]
        public int? TotalCount { get; set; }

        /// <summary>The entries returned.</summary>
        [JsonProperty(PropertyName = "listEntries")]
        public IList<ListEntry> ListEntries { get; set; }
    }
}
