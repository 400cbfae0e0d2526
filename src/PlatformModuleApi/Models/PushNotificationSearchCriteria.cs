namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// What a notification search looks for.
    /// </summary>
    public class PushNotificationSearchCriteria
    {
        /// <summary>Only unread notifications.</summary>
        [JsonProperty(PropertyName = "onlyNew")]
        public bool? OnlyNew { get; set; }

        /// <summary>How many to skip.</summary>
        [JsonProperty(PropertyName = "skip")]
        public int? Skip { get; set; }

        /// <summary>How many to return.</summary>
        [JsonProperty(PropertyName = "take")]
        public int? Take { get; set; }
    }
}
