namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// The outcome of a CSV export.
    /// </summary>
    public class ExportNotification
    {
        /// <summary>The notification's id.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>What happened.</summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>When the export finished.</summary>
        [JsonProperty(PropertyName = "finished")]
        public DateTime? Finished { get; set; }

        /// <summary>How many products there were.</summary>
        [JsonProperty(PropertyName = "totalCount")]
        public long? TotalCount { get; set; }

        /// <summary>How many products were written.</summary>
        [JsonProperty(PropertyName = "processedCount")]
        public long? ProcessedCount { get; set; }

        /// <summary>The exported file's URL.</summary>
        [JsonProperty(PropertyName = "downloadUrl")]
        public string DownloadUrl { get; set; }
    }
}
