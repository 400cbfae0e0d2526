namespace BrariZo.Storefront.AutoRestClients.CartModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A line of a shopping cart.
    /// </summary>
    public class LineItem
    {
        /// <summary>The line's id.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>The product's id.</summary>
        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        /// <summary>The product's name.</summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>The quantity.</summary>
        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }
    }
}
