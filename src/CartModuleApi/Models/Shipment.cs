namespace BrariZo.Storefront.AutoRestClients.CartModuleApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// A shipment of a shopping cart.
    /// </summary>
    public class Shipment
    {
        /// <summary>The shipment's id.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>The shipping method's code.</summary>
        [JsonProperty(PropertyName = "shipmentMethodCode")]
        public string ShipmentMethodCode { get; set; }
    }
}
