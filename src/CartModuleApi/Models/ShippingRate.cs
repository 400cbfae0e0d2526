namespace BrariZo.Storefront.AutoRestClients.CartModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A shipping method's rate for a cart.
    /// </summary>
    public class ShippingRate
    {
        /// <summary>The shipping method's code.</summary>
        [JsonProperty(PropertyName = "shippingMethodCode")]
        public string ShippingMethodCode { get; set; }

        /// <summary>The rate.</summary>
        [JsonProperty(PropertyName = "rate")]
        public double? Rate { get; set; }

        /// <summary>The rate's currency.</summary>
        [JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }
    }
}
