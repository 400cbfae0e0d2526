/*
 * Builds each cart-module request as an HTTP method, a relative route under api/carts and an
 * optional body, then hands it to the owning CartModuleApiClient's SendAsync and returns that task
 * without awaiting it. Every id placed in a route goes through Uri.EscapeDataString, directly or
 * through the Cart helper, so characters such as '/' or '?' in an id stay inside one path segment.
 * The group keeps no state besides the client reference set at construction. Operations with a
 * typed response pass that type to SendAsync; the others use the untyped overload.
 */
namespace BrariZo.Storefront.AutoRestClients.CartModuleApi
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The cart module's operations, sent to the platform's api/carts routes.
    /// </summary>
    public class CartModule : ICartModule
    {
        /// <summary>Makes the group for its client.</summary>
        public CartModule(CartModuleApiClient client)
        {
            // The client is set once here and its setter is private, so every operation of this
            // group is sent through the same client.
            Client = client;
        }

        /// <summary>The client that sends the operations.</summary>
        public CartModuleApiClient Client { get; private set; }

        /// <summary>
        /// Only cartId is escaped here; rest is appended as given, so callers must escape any id
        /// they put into rest, as the item and coupon routes do. For example, Cart("a b", "/items")
        /// gives "api/carts/a%20b/items", and Cart("a b") gives "api/carts/a%20b". A null cartId
        /// makes EscapeDataString throw ArgumentNullException before any request is sent.
        /// </summary>
        private static string Cart(string cartId, string rest = "")
        {
            return "api/carts/" + Uri.EscapeDataString(cartId) + rest;
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<ShoppingCart>> GetCartWithHttpMessagesAsync(string storeId, string customerId, string cartName, string currency, string cultureName, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The array order fixes the segment order, and each value is escaped on its own before
            // joining with "/". For example, store "s1", customer "c 1", name "default", currency
            // "USD" and culture "en-US" give "api/carts/s1/c%201/default/USD/en-US". A null among
            // the five throws ArgumentNullException before sending.
            var path = "api/carts/" + string.Join("/", new[] { storeId, customerId, cartName, currency, cultureName }.Select(Uri.EscapeDataString));
            return Client.SendAsync<ShoppingCart>(HttpMethod.Get, path, null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<int?>> GetCartItemsCountWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<int?>(HttpMethod.Get, Cart(cartId, "/itemscount"), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> ChangeCartItemWithHttpMessagesAsync(string cartId, string lineItemId, int quantity, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The quantity goes neither into the route nor the body, which is null; it is passed
            // to SendAsync as a ("quantity", value) pair after the cancellation token.
            return Client.SendAsync(HttpMethod.Put, Cart(cartId, "/items/" + Uri.EscapeDataString(lineItemId)), null, customHeaders, cancellationToken, ("quantity", quantity));
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> AddItemToCartWithHttpMessagesAsync(string cartId, LineItem lineItem, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The line item is the request body, and the response is untyped, so this call does
            // not return the new line's id.
            return Client.SendAsync(HttpMethod.Post, Cart(cartId, "/items"), lineItem, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> ClearCartWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same route as AddItemToCart; only the DELETE method and the missing body tell the
            // two apart.
            return Client.SendAsync(HttpMethod.Delete, Cart(cartId, "/items"), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<int?>> RemoveCartItemWithHttpMessagesAsync(string cartId, string lineItemId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Unlike ClearCart, the escaped line item id is appended as one more segment, and the
            // response is typed as int?.
            return Client.SendAsync<int?>(HttpMethod.Delete, Cart(cartId, "/items/" + Uri.EscapeDataString(lineItemId)), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<ShoppingCart>> GetCartByIdWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<ShoppingCart>(HttpMethod.Get, Cart(cartId), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> MergeWithCartWithHttpMessagesAsync(string cartId, ShoppingCart otherCart, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync(HttpMethod.Post, Cart(cartId, "/merge"), otherCart, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<IList<ShippingRate>>> GetAvailableShippingRatesWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<IList<ShippingRate>>(HttpMethod.Get, Cart(cartId, "/shippingrates"), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<IList<PaymentMethod>>> GetAvailablePaymentMethodsWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<IList<PaymentMethod>>(HttpMethod.Get, Cart(cartId, "/paymentmethods"), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> AddCartCouponWithHttpMessagesAsync(string cartId, string couponCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The coupon code is escaped as its own segment; adding and removing share this route
            // and differ only in POST versus DELETE.
            return Client.SendAsync(HttpMethod.Post, Cart(cartId, "/coupons/" + Uri.EscapeDataString(couponCode)), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> RemoveCartCouponWithHttpMessagesAsync(string cartId, string couponCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync(HttpMethod.Delete, Cart(cartId, "/coupons/" + Uri.EscapeDataString(couponCode)), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> AddOrUpdateCartShipmentWithHttpMessagesAsync(string cartId, Shipment shipment, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Adding and updating a shipment both use POST to the same route, with the shipment as
            // the body.
            return Client.SendAsync(HttpMethod.Post, Cart(cartId, "/shipments"), shipment, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> AddOrUpdateCartPaymentWithHttpMessagesAsync(string cartId, Payment payment, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync(HttpMethod.Post, Cart(cartId, "/payments"), payment, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<ShoppingCartSearchResult>> SearchWithHttpMessagesAsync(ShoppingCartSearchCriteria criteria, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Search uses POST so the criteria travel as a body rather than in the URL.
            return Client.SendAsync<ShoppingCartSearchResult>(HttpMethod.Post, "api/carts/search", criteria, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<ShoppingCart>> UpdateWithHttpMessagesAsync(ShoppingCart cart, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Update and Create share the "api/carts" route and the ShoppingCart types and differ
            // only in PUT versus POST.
            return Client.SendAsync<ShoppingCart>(HttpMethod.Put, "api/carts", cart, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<ShoppingCart>> CreateWithHttpMessagesAsync(ShoppingCart cart, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<ShoppingCart>(HttpMethod.Post, "api/carts", cart, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> DeleteCartsWithHttpMessagesAsync(IList<string> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Each id becomes its own ("ids", id) pair, cast to object so the array's element type
            // is (string, object); ["a", "b"] yields ("ids", "a") and ("ids", "b"). An empty list
            // passes no pairs, and a null list throws ArgumentNullException from Select before
            // sending.
            return Client.SendAsync(HttpMethod.Delete, "api/carts", null, customHeaders, cancellationToken, ids.Select(id => ("ids", (object)id)).ToArray());
        }
    }
}
