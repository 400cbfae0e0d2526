namespace BrariZo.Storefront.AutoRestClients.CartModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A payment of a shopping cart.
    /// </summary>
    public class Payment
    {
        /// <summary>The payment's id.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>The payment method's code.</summary>
        [JsonProperty(PropertyName = "paymentGatewayCode")]
        public string PaymentGatewayCode { get; set; }
    }
}
