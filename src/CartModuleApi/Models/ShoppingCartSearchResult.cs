namespace BrariZo.Storefront.AutoRestClients.CartModuleApi.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The carts a search found.
    /// </summary>
    public class ShoppingCartSearchResult
    {
        /// <summary>How many carts matched.</summary>
        [JsonProperty(PropertyName = "totalCount")]
        public int? TotalCount { get; set; }

        /// <summary>The carts returned.</summary>
        [JsonProperty(PropertyName = "results")]
        public IList<ShoppingCart> Results { get; set; }
    }
}
