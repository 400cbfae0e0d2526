namespace BrariZo.Storefront.AutoRestClients.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using BrariZo.Storefront.AutoRestClients.CartModuleApi;
    using BrariZo.Storefront.AutoRestClients.CartModuleApi.Models;
    using Microsoft.Rest;
    using Xunit;

    /// <summary>
    /// Tests in one xUnit collection run one after another, not in parallel.
    /// </summary>
    [Collection("stub")]
    public class CartTests : IDisposable
    {
        private readonly CartModuleApiClient client;

        /// <summary>
        /// xUnit builds one instance per test, so each test gets a fresh random store, and searches
        /// by store see only that test's carts.
        /// </summary>
        private readonly string storeId = Guid.NewGuid().ToString("N");

        public CartTests(StubFixture stub)
        {
            client = new CartModuleApiClient(stub.BaseUri, StubFixture.User("alice"));
        }

        public void Dispose() => client.Dispose();

        /// <summary>
        /// Makes a cart for alice in this test's store, in USD and en-US. The returned cart carries
        /// server-assigned ids for the cart and for each line.
        /// </summary>
        private ShoppingCart NewCart(string name = "default", params LineItem[] items)
        {
            return client.CartModule.Create(new ShoppingCart { Name = name, StoreId = storeId, CustomerId = "alice", Currency = "USD", LanguageCode = "en-US", Items = items });
        }

        [Fact]
        public async Task CartsAreCreatedReadUpdatedAndDeleted()
        {
            var cart = NewCart("default", new LineItem { ProductId = "p1", Quantity = 1 });
            Assert.NotNull(cart.Id);
            Assert.NotNull(cart.Items.Single().Id);

            cart.Currency = "EUR";
            Assert.Equal("EUR", client.CartModule.Update(cart).Currency);
            Assert.Equal("EUR", (await client.CartModule.GetCartByIdAsync(cart.Id)).Currency);
            // A lookup by store, customer, name, currency and language finds the cart under its
            // new EUR currency and nothing under USD, so currency is part of the match.
            Assert.Equal(cart.Id, client.CartModule.GetCart(storeId, "alice", "default", "EUR", "en-US").Id);
            Assert.Null(await client.CartModule.GetCartAsync(storeId, "alice", "default", "USD", "en-US"));

            client.CartModule.DeleteCarts(new List<string> { cart.Id });
            // After deletion the server answers 404, which the client throws.
            Assert.Equal(HttpStatusCode.NotFound, Assert.Throws<HttpOperationException>(() => client.CartModule.GetCartById(cart.Id)).Response.StatusCode);
        }

        [Fact]
        public void SearchFiltersThenPages()
        {
            NewCart("wishlist");
            NewCart("default");
            NewCart("default");

            // Three carts exist in the store, two of them named default. TotalCount counts both
            // matches, while Take = 1 pages Results down to one.
            var result = client.CartModule.Search(new ShoppingCartSearchCriteria { StoreId = storeId, Name = "default", Take = 1 });

            Assert.Equal(2, result.TotalCount);
            Assert.Equal("default", result.Results.Single().Name);
        }

        [Fact]
        public void LineItemsAreAddedChangedRemovedAndCleared()
        {
            var cartId = NewCart().Id;
            client.CartModule.AddItemToCart(cartId, new LineItem { ProductId = "p1", Quantity = 1 });
            // Adding p1 again merges into its line. Quantities of 1 + 2 on p1 and 1 on p2 give a
            // count of 4, the sum of quantities, not of lines.
            client.CartModule.AddItemToCart(cartId, new LineItem { ProductId = "p1", Quantity = 2 });
            client.CartModule.AddItemToCart(cartId, new LineItem { ProductId = "p2", Quantity = 1 });
            Assert.Equal(4, client.CartModule.GetCartItemsCount(cartId));

            var lines = client.CartModule.GetCartById(cartId).Items;
            // lines[0] is the p1 line at 3 and lines[1] the p2 line at 1, so setting p1 to 5 gives
            // 5 + 1 = 6.
            client.CartModule.ChangeCartItem(cartId, lines[0].Id, 5);
            Assert.Equal(6, client.CartModule.GetCartItemsCount(cartId));
            // RemoveCartItem returns the count left: 6 - 1 = 5.
            Assert.Equal(5, client.CartModule.RemoveCartItem(cartId, lines[1].Id));

            client.CartModule.ClearCart(cartId);
            Assert.Equal(0, client.CartModule.GetCartItemsCount(cartId));
        }

        [Fact]
        public void MergeAddsTheOtherCartsLinesAndCoupon()
        {
            var cartId = NewCart("default", new LineItem { ProductId = "p1", Quantity = 1 }).Id;
            var other = NewCart("anonymous", new LineItem { ProductId = "p1", Quantity = 2 }, new LineItem { ProductId = "p2", Quantity = 1 });
            other.Coupon = "SAVE10";

            // Merging sums quantities by product and appends new products: p1 becomes 1 + 2 = 3,
            // p2 comes in at 1, and the other cart's coupon is taken over.
            client.CartModule.MergeWithCart(cartId, other);

            var cart = client.CartModule.GetCartById(cartId);
            Assert.Equal(new int?[] { 3, 1 }, cart.Items.Select(l => l.Quantity));
            Assert.Equal("SAVE10", cart.Coupon);
        }

        [Fact]
        public void CouponIsAddedAndRemovedByItsCode()
        {
            var cartId = NewCart().Id;
            client.CartModule.AddCartCoupon(cartId, "SAVE10");
            // Removing a code the cart doesn't hold leaves its coupon unchanged.
            client.CartModule.RemoveCartCoupon(cartId, "OTHER");
            Assert.Equal("SAVE10", client.CartModule.GetCartById(cartId).Coupon);

            client.CartModule.RemoveCartCoupon(cartId, "SAVE10");
            Assert.Null(client.CartModule.GetCartById(cartId).Coupon);
        }

        [Fact]
        public void ShipmentIsChosenFromTheRatesAndReplacedById()
        {
            var cartId = NewCart().Id;
            // The test picks rates by index, so it needs at least two, all in the cart's currency.
            var rates = client.CartModule.GetAvailableShippingRates(cartId);
            Assert.All(rates, r => Assert.Equal("USD", r.Currency));

            client.CartModule.AddOrUpdateCartShipment(cartId, new Shipment { ShipmentMethodCode = rates[0].ShippingMethodCode });
            var shipment = client.CartModule.GetCartById(cartId).Shipments.Single();
            shipment.ShipmentMethodCode = rates[1].ShippingMethodCode;
            // The stored shipment now carries its Id, so this call must replace it rather than add
            // a second one, as the Single below checks.
            client.CartModule.AddOrUpdateCartShipment(cartId, shipment);

            Assert.Equal(rates[1].ShippingMethodCode, client.CartModule.GetCartById(cartId).Shipments.Single().ShipmentMethodCode);
        }

        [Fact]
        public async Task PaymentIsChosenFromTheMethodsAndReplacedById()
        {
            var cartId = NewCart().Id;
            var methods = await client.CartModule.GetAvailablePaymentMethodsAsync(cartId);

            // Sent without an Id, so the payment is added. The second call sends the stored
            // payment with its Id and must replace it.
            await client.CartModule.AddOrUpdateCartPaymentAsync(cartId, new Payment { PaymentGatewayCode = methods[0].Code });
            var payment = client.CartModule.GetCartById(cartId).Payments.Single();
            payment.PaymentGatewayCode = methods[1].Code;
            await client.CartModule.AddOrUpdateCartPaymentAsync(cartId, payment);

            Assert.Equal(methods[1].Code, client.CartModule.GetCartById(cartId).Payments.Single().PaymentGatewayCode);
        }

        [Fact]
        public void AnUnknownLineAnswers404AndAQuantityBelowOne400()
        {
            var cartId = NewCart("default", new LineItem { ProductId = "p1", Quantity = 1 }).Id;
            var lineId = client.CartModule.GetCartById(cartId).Items.Single().Id;

            // An unknown line id gives 404 and a quantity of 0 gives 400. The rejected change must
            // leave the line's quantity at 1.
            Assert.Equal(HttpStatusCode.NotFound, Assert.Throws<HttpOperationException>(() => client.CartModule.RemoveCartItem(cartId, "missing")).Response.StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, Assert.Throws<HttpOperationException>(() => client.CartModule.ChangeCartItem(cartId, lineId, 0)).Response.StatusCode);
            Assert.Equal(1, client.CartModule.GetCartItemsCount(cartId));
        }
    }
}
