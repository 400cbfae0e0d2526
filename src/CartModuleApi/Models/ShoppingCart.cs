namespace BrariZo.Storefront.AutoRestClients.CartModuleApi.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// A shopping cart.
    /// </summary>
    public class ShoppingCart
    {
        /// <summary>The cart's id.</summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>The cart's name or type.</summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>The store's id.</summary>
        [JsonProperty(PropertyName = "storeId")]
        public string StoreId { get; set; }

        /// <summary>The customer's id.</summary>
        [JsonProperty(PropertyName = "customerId")]
        public string CustomerId { get; set; }

        /// <summary>The currency code.</summary>
        [JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }

        /// <summary>The culture of the cart.</summary>
        [JsonProperty(PropertyName = "languageCode")]
        public string LanguageCode { get; set; }

        /// <summary>The coupon code applied to the cart.</summary>
        [JsonProperty(PropertyName = "coupon")]
        public string Coupon { get; set; }

        /// <summary>The line items.</summary>
        [JsonProperty(PropertyName = "items")]
        public IList<LineItem> Items { get; set; }

        /// <summary>The shipments.</summary>
        [JsonProperty(PropertyName = "shipments")]
        public IList<Shipment> Shipments { get; set; }

        /// <summary>The payments.</summary>
        [JsonProperty(PropertyName = "payments")]
        public IList<Payment> Payments { get; set; }
    }
}
