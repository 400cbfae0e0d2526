namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// A user's profile.
    /// </summary>
    public class UserProfile
    {
        /// <summary>The user's name.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>The user's settings by name.</summary>
        [JsonProperty(PropertyName = "settings")]
        public IDictionary<string, string> Settings { get; set; }
    }
}
