namespace BrariZo.Storefront.AutoRestClients.CartModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A payment method a cart may use.
    /// </summary>
    public class PaymentMethod
    {
        /// <summary>The method's code.</summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>The method's name.</summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
