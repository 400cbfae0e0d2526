namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The notifications a search found.
    /// </summary>
    public class PushNotificationSearchResult
    {
        /// <summary>How many matched.</summary>
        [JsonProperty(PropertyName = "totalCount")]
        public int? TotalCount { get; set; }

        /// <summary>How many are unread.</summary>
        [JsonProperty(PropertyName = "newCount")]
        public int? NewCount { get; set; }

        /// <summary>The notifications returned.</summary>
        [JsonProperty(PropertyName = "notifyEvents")]
        public IList<PushNotification> NotifyEvents { get; set; }
    }
}
