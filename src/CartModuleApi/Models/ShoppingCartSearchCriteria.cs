namespace BrariZo.Storefront.AutoRestClients.CartModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// What a cart search looks for.
    /// </summary>
    public class ShoppingCartSearchCriteria
    {
        /// <summary>The store's id.</summary>
        [JsonProperty(PropertyName = "storeId")]
        public string StoreId { get; set; }

        /// <summary>The customer's id.</summary>
        [JsonProperty(PropertyName = "customerId")]
        public string CustomerId { get; set; }

        /// <summary>The cart's name.</summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>How many matches to skip.</summary>
        [JsonProperty(PropertyName = "skip")]
        public int? Skip { get; set; }

        /// <summary>How many matches to return.</summary>
        [JsonProperty(PropertyName = "take")]
        public int? Take { get; set; }
    }
}
