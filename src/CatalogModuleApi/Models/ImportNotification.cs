namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The outcome of a CSV import.
    /// </summary>
    public class ImportNotification
    {
        /// <summary>The notification's id.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>What happened.</summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>When the import finished.</summary>
        [JsonProperty(PropertyName = "finished")]
        public DateTime? Finished { get; set; }

        /// <summary>How many rows were read.</summary>
        [JsonProperty(PropertyName = "totalCount")]
        public long? TotalCount { get; set; }

        /// <summary>How many rows were imported.</summary>
        [JsonProperty(PropertyName = "processedCount")]
        public long? ProcessedCount { get; set; }

        /// <summary>The rows that failed, and why.</summary>
        [JsonProperty(PropertyName = "errors")]
        public IList<string> Errors { get; set; }
    }
}
