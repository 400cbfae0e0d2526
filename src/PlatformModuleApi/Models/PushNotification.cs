namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi.Models
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// A notification for a user.
    /// </summary>
    public class PushNotification
    {
        /// <summary>The notification's id.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>The user who caused it.</summary>
        [JsonProperty(PropertyName = "creator")]
        public string Creator { get; set; }

        /// <summary>The kind of notification.</summary>
        [JsonProperty(PropertyName = "notifyType")]
        public string NotifyType { get; set; }

        /// <summary>The title.</summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>Whether it is unread.</summary>
        [JsonProperty(PropertyName = "isNew")]
        public bool? IsNew { get; set; }

        /// <summary>When it was made.</summary>
        [JsonProperty(PropertyName = "created")]
        public DateTime? Created { get; set; }
    }
}
