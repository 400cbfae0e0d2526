namespace BrariZo.Storefront.AutoRestClients.CartModuleApi
{
    using Models;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;

    /// <summary>
    /// Extension methods for CartModule.
    /// </summary>
    public static class CartModuleExtensions
    {
            /// <summary>
            /// Gets a shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='storeId'>
            /// Store id
            /// </param>
            /// <param name='customerId'>
            /// Customer id
            /// </param>
            /// <param name='cartName'>
            /// Cart name/type
            /// </param>
            /// <param name='currency'>
            /// Currency
            /// </param>
            /// <param name='cultureName'>
            /// Culture/language name.
            /// </param>
            public static ShoppingCart GetCart(this ICartModule operations, string storeId, string customerId, string cartName, string currency, string cultureName)
            {
                // This synchronous wrapper starts the async call on the thread pool through
                // TaskScheduler.Default, so that call never captures the caller's synchronization
                // context. Blocking on it from an ASP.NET request thread therefore cannot deadlock
                // waiting for that same thread. The lambda returns a Task, so StartNew yields a
                // Task of a Task, and Unwrap turns that into the inner task.
                // GetAwaiter().GetResult() rethrows the original exception instead of wrapping it
                // in an AggregateException, as Result or Wait would. Passing operations as the
                // state argument rather than capturing it keeps the pattern uniform across all
                // wrappers. CancellationToken.None means a synchronous caller can never cancel the
                // request.
                return Task.Factory.StartNew(s => ((ICartModule)s).GetCartAsync(storeId, customerId, cartName, currency, cultureName), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='storeId'>
            /// Store id
            /// </param>
            /// <param name='customerId'>
            /// Customer id
            /// </param>
            /// <param name='cartName'>
            /// Cart name/type
            /// </param>
            /// <param name='currency'>
            /// Currency
            /// </param>
            /// <param name='cultureName'>
            /// Culture/language name.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<ShoppingCart> GetCartAsync(this ICartModule operations, string storeId, string customerId, string cartName, string currency, string cultureName, CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) lets the continuation run on any thread instead of the
                // caller's context. This is what makes blocking on this method safe when it is
                // called without the StartNew wrapper. The response object is disposed when the
                // using block ends, which releases the underlying HTTP request and response
                // messages. Passing null for the custom headers sends only the client's default
                // headers.
                using (var _result = await operations.GetCartWithHttpMessagesAsync(storeId, customerId, cartName, currency, cultureName, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body already holds the deserialized result, so returning it from inside the
                    // using block is fine. Disposing the response afterwards does not affect the
                    // returned object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a shopping cart items total count
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            public static int? GetCartItemsCount(this ICartModule operations, string cartId)
            {
                // This uses the same thread-pool pattern as GetCart, so a synchronous caller
                // blocks without risking a context deadlock and gets unwrapped exceptions. The
                // result is nullable, so callers must handle a missing count instead of assuming
                // zero.
                return Task.Factory.StartNew(s => ((ICartModule)s).GetCartItemsCountAsync(cartId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a shopping cart items total count
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<int?> GetCartItemsCountAsync(this ICartModule operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after Body is read. Null custom headers means only the
                // default headers are sent.
                using (var _result = await operations.GetCartItemsCountWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    // This may be null; it is returned exactly as deserialized, with no default
                    // substituted.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Changes line item quantity in shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='lineItemId'>
            /// Line item's id
            /// </param>
            /// <param name='quantity'>
            /// New line item quantity
            /// </param>
            public static void ChangeCartItem(this ICartModule operations, string cartId, string lineItemId, int quantity)
            {
                // There is no result to return, so GetResult is called only to block until the
                // call finishes and to surface any exception from the service call. The quantity
                // is passed through unchecked, so zero or negative values reach the service as
                // given.
                Task.Factory.StartNew(s => ((ICartModule)s).ChangeCartItemAsync(cartId, lineItemId, quantity), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Changes line item quantity in shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='lineItemId'>
            /// Line item's id
            /// </param>
            /// <param name='quantity'>
            /// New line item quantity
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task ChangeCartItemAsync(this ICartModule operations, string cartId, string lineItemId, int quantity, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The HTTP response returned here is not kept, so only completion or failure is
                // observed by the caller.
                await operations.ChangeCartItemWithHttpMessagesAsync(cartId, lineItemId, quantity, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Adds item to shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='lineItem'>
            /// Line item
            /// </param>
            public static void AddItemToCart(this ICartModule operations, string cartId, LineItem lineItem)
            {
                // This blocks the calling thread until the item has been added, using the
                // deadlock-free thread-pool pattern shared by every synchronous wrapper.
                Task.Factory.StartNew(s => ((ICartModule)s).AddItemToCartAsync(cartId, lineItem), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds item to shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='lineItem'>
            /// Line item
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task AddItemToCartAsync(this ICartModule operations, string cartId, LineItem lineItem, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The line item is sent as given. Nothing in this method validates or copies it
                // before the call.
                await operations.AddItemToCartWithHttpMessagesAsync(cartId, lineItem, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Removes all line items from shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            public static void ClearCart(this ICartModule operations, string cartId)
            {
                // This blocks until the service has cleared the cart, and any failure is rethrown
                // unwrapped.
                Task.Factory.StartNew(s => ((ICartModule)s).ClearCartAsync(cartId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Removes all line items from shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task ClearCartAsync(this ICartModule operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only completion is awaited here; the response content is ignored.
                await operations.ClearCartWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Removes line item from shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='lineItemId'>
            /// Line item's id
            /// </param>
            public static int? RemoveCartItem(this ICartModule operations, string cartId, string lineItemId)
            {
                // The nullable return from the removal is passed back unchanged to the synchronous
                // caller.
                return Task.Factory.StartNew(s => ((ICartModule)s).RemoveCartItemAsync(cartId, lineItemId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Removes line item from shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='lineItemId'>
            /// Line item's id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<int?> RemoveCartItemAsync(this ICartModule operations, string cartId, string lineItemId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed once Body has been read. A null Body is returned as is.
                using (var _result = await operations.RemoveCartItemWithHttpMessagesAsync(cartId, lineItemId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a shopping cart by id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            public static ShoppingCart GetCartById(this ICartModule operations, string cartId)
            {
                // This fetches a cart by its id alone, whereas GetCart uses store, customer, name,
                // currency and culture. Both use the same blocking pattern.
                return Task.Factory.StartNew(s => ((ICartModule)s).GetCartByIdAsync(cartId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a shopping cart by id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<ShoppingCart> GetCartByIdAsync(this ICartModule operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the cart body has been taken from it.
                using (var _result = await operations.GetCartByIdWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Copy the line items and coupon from another cart to cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='otherCart'>
            /// Cart to merge with
            /// </param>
            public static void MergeWithCart(this ICartModule operations, string cartId, ShoppingCart otherCart)
            {
                // This blocks until the merge finishes. The other cart is handed to the service
                // exactly as the caller built it.
                Task.Factory.StartNew(s => ((ICartModule)s).MergeWithCartAsync(cartId, otherCart), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Copy the line items and coupon from another cart to cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='otherCart'>
            /// Cart to merge with
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task MergeWithCartAsync(this ICartModule operations, string cartId, ShoppingCart otherCart, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the completion of the merge is observed; nothing from the response is
                // returned.
                await operations.MergeWithCartWithHttpMessagesAsync(cartId, otherCart, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Gets the available shipping rates
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            public static IList<ShippingRate> GetAvailableShippingRates(this ICartModule operations, string cartId)
            {
                // The list is returned exactly as the service deserialized it, which may include
                // null.
                return Task.Factory.StartNew(s => ((ICartModule)s).GetAvailableShippingRatesAsync(cartId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the available shipping rates
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<ShippingRate>> GetAvailableShippingRatesAsync(this ICartModule operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the rate list has been read from Body.
                using (var _result = await operations.GetAvailableShippingRatesWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the available payment methods
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            public static IList<PaymentMethod> GetAvailablePaymentMethods(this ICartModule operations, string cartId)
            {
                // This follows the same blocking pattern as the other wrappers, returning the
                // payment method list unchanged.
                return Task.Factory.StartNew(s => ((ICartModule)s).GetAvailablePaymentMethodsAsync(cartId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the available payment methods
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<PaymentMethod>> GetAvailablePaymentMethodsAsync(this ICartModule operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed once the list has been read from Body.
                using (var _result = await operations.GetAvailablePaymentMethodsWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Adds coupon to the cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='couponCode'>
            /// Coupon code
            /// </param>
            public static void AddCartCoupon(this ICartModule operations, string cartId, string couponCode)
            {
                // This blocks until the coupon call completes. The coupon code is passed through
                // without trimming or checking.
                Task.Factory.StartNew(s => ((ICartModule)s).AddCartCouponAsync(cartId, couponCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds coupon to the cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='couponCode'>
            /// Coupon code
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task AddCartCouponAsync(this ICartModule operations, string cartId, string couponCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is not inspected; only success or a thrown exception reaches the
                // caller.
                await operations.AddCartCouponWithHttpMessagesAsync(cartId, couponCode, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Remove coupon to the cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='couponCode'>
            /// Coupon code
            /// </param>
            public static void RemoveCartCoupon(this ICartModule operations, string cartId, string couponCode)
            {
                // This blocks until the removal completes, with the same exception behaviour as
                // the other wrappers.
                Task.Factory.StartNew(s => ((ICartModule)s).RemoveCartCouponAsync(cartId, couponCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Remove coupon to the cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='couponCode'>
            /// Coupon code
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task RemoveCartCouponAsync(this ICartModule operations, string cartId, string couponCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only completion is awaited for the coupon removal.
                await operations.RemoveCartCouponWithHttpMessagesAsync(cartId, couponCode, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Adds or updates shopping cart shipping method
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='shipment'>
            /// Shipment
            /// </param>
            public static void AddOrUpdateCartShipment(this ICartModule operations, string cartId, Shipment shipment)
            {
                // This blocks until the shipment has been added or updated on the cart.
                Task.Factory.StartNew(s => ((ICartModule)s).AddOrUpdateCartShipmentAsync(cartId, shipment), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds or updates shopping cart shipping method
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='shipment'>
            /// Shipment
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task AddOrUpdateCartShipmentAsync(this ICartModule operations, string cartId, Shipment shipment, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The shipment object is sent as given, and the response is not read.
                await operations.AddOrUpdateCartShipmentWithHttpMessagesAsync(cartId, shipment, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Adds or updates shopping cart payment method
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='payment'>
            /// Payment
            /// </param>
            public static void AddOrUpdateCartPayment(this ICartModule operations, string cartId, Payment payment)
            {
                // This blocks until the payment has been added or updated on the cart.
                Task.Factory.StartNew(s => ((ICartModule)s).AddOrUpdateCartPaymentAsync(cartId, payment), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds or updates shopping cart payment method
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// Cart id
            /// </param>
            /// <param name='payment'>
            /// Payment
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task AddOrUpdateCartPaymentAsync(this ICartModule operations, string cartId, Payment payment, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The payment object is sent as given, and the response is not read.
                await operations.AddOrUpdateCartPaymentWithHttpMessagesAsync(cartId, payment, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Search shopping cart by specified criteria
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='criteria'>
            /// Criteria
            /// </param>
            public static ShoppingCartSearchResult Search(this ICartModule operations, ShoppingCartSearchCriteria criteria)
            {
                // This blocks on the search and returns the result object unchanged.
                return Task.Factory.StartNew(s => ((ICartModule)s).SearchAsync(criteria), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search shopping cart by specified criteria
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='criteria'>
            /// Criteria
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<ShoppingCartSearchResult> SearchAsync(this ICartModule operations, ShoppingCartSearchCriteria criteria, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the search result has been read from Body.
                using (var _result = await operations.SearchWithHttpMessagesAsync(criteria, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update a shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cart'>
            /// Cart
            /// </param>
            public static ShoppingCart Update(this ICartModule operations, ShoppingCart cart)
            {
                // This returns the cart as the service sends it back after the update, not the
                // instance that was passed in.
                return Task.Factory.StartNew(s => ((ICartModule)s).UpdateAsync(cart), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update a shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cart'>
            /// Cart
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<ShoppingCart> UpdateAsync(this ICartModule operations, ShoppingCart cart, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the updated cart has been read.
                using (var _result = await operations.UpdateWithHttpMessagesAsync(cart, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a new shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cart'>
            /// Cart
            /// </param>
            public static ShoppingCart Create(this ICartModule operations, ShoppingCart cart)
            {
                // This returns the cart as created by the service, which is a separate instance
                // from the argument.
                return Task.Factory.StartNew(s => ((ICartModule)s).CreateAsync(cart), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create a new shopping cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cart'>
            /// Cart
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<ShoppingCart> CreateAsync(this ICartModule operations, ShoppingCart cart, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the created cart has been read.
                using (var _result = await operations.CreateWithHttpMessagesAsync(cart, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Deletes shopping carts
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ids'>
            /// Shopping cart ids
            /// </param>
            public static void DeleteCarts(this ICartModule operations, IList<string> ids)
            {
                // The id list is passed through as given, so an empty or duplicate list reaches
                // the service unchanged.
                Task.Factory.StartNew(s => ((ICartModule)s).DeleteCartsAsync(ids), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Deletes shopping carts
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ids'>
            /// Shopping cart ids
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task DeleteCartsAsync(this ICartModule operations, IList<string> ids, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only completion of the delete is observed; the response is not read.
                await operations.DeleteCartsWithHttpMessagesAsync(ids, null, cancellationToken).ConfigureAwait(false);
            }

    }
}
