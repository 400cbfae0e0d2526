namespace BrariZo.Storefront.AutoRestClients.CartModuleApi
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The cart module's operations.
    /// </summary>
    public interface ICartModule
    {
        /// <summary>Gets the cart of a store, customer, name, currency and culture.</summary>
        Task<HttpOperationResponse<ShoppingCart>> GetCartWithHttpMessagesAsync(string storeId, string customerId, string cartName, string currency, string cultureName, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Gets the total quantity of a cart's line items.</summary>
        Task<HttpOperationResponse<int?>> GetCartItemsCountWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Changes a line item's quantity.</summary>
        Task<HttpOperationResponse> ChangeCartItemWithHttpMessagesAsync(string cartId, string lineItemId, int quantity, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Adds a line item to a cart.</summary>
        Task<HttpOperationResponse> AddItemToCartWithHttpMessagesAsync(string cartId, LineItem lineItem, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Removes every line item of a cart.</summary>
        Task<HttpOperationResponse> ClearCartWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Removes a line item and gives the cart's items count.</summary>
        Task<HttpOperationResponse<int?>> RemoveCartItemWithHttpMessagesAsync(string cartId, string lineItemId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Gets a cart by id.</summary>
        Task<HttpOperationResponse<ShoppingCart>> GetCartByIdWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Copies the line items and coupon of another cart into a cart.</summary>
        Task<HttpOperationResponse> MergeWithCartWithHttpMessagesAsync(string cartId, ShoppingCart otherCart, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Gets the shipping rates available to a cart.</summary>
        Task<HttpOperationResponse<IList<ShippingRate>>> GetAvailableShippingRatesWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Gets the payment methods available to a cart.</summary>
        Task<HttpOperationResponse<IList<PaymentMethod>>> GetAvailablePaymentMethodsWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Adds a coupon to a cart.</summary>
        Task<HttpOperationResponse> AddCartCouponWithHttpMessagesAsync(string cartId, string couponCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Removes a coupon from a cart.</summary>
        Task<HttpOperationResponse> RemoveCartCouponWithHttpMessagesAsync(string cartId, string couponCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Adds or updates a cart's shipment.</summary>
        Task<HttpOperationResponse> AddOrUpdateCartShipmentWithHttpMessagesAsync(string cartId, Shipment shipment, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Adds or updates a cart's payment.</summary>
        Task<HttpOperationResponse> AddOrUpdateCartPaymentWithHttpMessagesAsync(string cartId, Payment payment, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Searches carts by criteria.</summary>
        Task<HttpOperationResponse<ShoppingCartSearchResult>> SearchWithHttpMessagesAsync(ShoppingCartSearchCriteria criteria, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Updates a cart.</summary>
        Task<HttpOperationResponse<ShoppingCart>> UpdateWithHttpMessagesAsync(ShoppingCart cart, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Creates a cart.</summary>
        Task<HttpOperationResponse<ShoppingCart>> CreateWithHttpMessagesAsync(ShoppingCart cart, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Deletes carts by id.</summary>
        Task<HttpOperationResponse> DeleteCartsWithHttpMessagesAsync(IList<string> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
