// A stand-in for the platform's cart module: the carts live in memory.
namespace BrariZo.Storefront.PlatformStub
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BrariZo.Storefront.AutoRestClients.CartModuleApi.Models;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Routing;
    using static StubServer;

    /// <summary>
    /// The api/carts routes.
    /// </summary>
    public class CartRoutes
    {
        private static readonly (string Code, double Rate)[] ShippingMethods = { ("Ground", 5), ("Express", 15) };

        private static readonly PaymentMethod[] PaymentMethods =
        {
            new PaymentMethod { Code = "CreditCard", Name = "Credit card" },
            new PaymentMethod { Code = "Invoice", Name = "Invoice" },
        };

        private readonly Dictionary<string, ShoppingCart> carts = new Dictionary<string, ShoppingCart>();

        /// <summary>Maps the routes.</summary>
        public void Map(IEndpointRouteBuilder app)
        {
            var group = app.MapGroup("api/carts");
            group.MapPost("", (ShoppingCart cart) => Store(cart, NewId()));
            group.MapPut("", (ShoppingCart cart) => Store(cart, Cart(cart.Id).Id));
            group.MapGet("{cartId}", (string cartId) => Cart(cartId));
            group.MapGet("{storeId}/{customerId}/{cartName}/{currency}/{cultureName}", (string storeId, string customerId, string cartName, string currency, string cultureName) =>
            {
                var cart = carts.Values.FirstOrDefault(c => c.StoreId == storeId && c.CustomerId == customerId && c.Name == cartName && c.Currency == currency && c.LanguageCode == cultureName);
                return cart == null ? Results.NoContent() : Results.Ok(cart);
            });
            group.MapDelete("", ([FromQuery] string[] ids) =>
            {
                foreach (var id in ids)
                {
                    carts.Remove(id);
                }
            });
            group.MapPost("search", (ShoppingCartSearchCriteria criteria) =>
            {
                var found = carts.Values.Where(c => (criteria.StoreId == null || c.StoreId == criteria.StoreId)
                    && (criteria.CustomerId == null || c.CustomerId == criteria.CustomerId)
                    && (criteria.Name == null || c.Name == criteria.Name)).ToList();
                return new ShoppingCartSearchResult { TotalCount = found.Count, Results = found.Skip(criteria.Skip ?? 0).Take(criteria.Take ?? int.MaxValue).ToList() };
            });
            group.MapPost("{cartId}/items", (string cartId, LineItem lineItem) => AddItem(Cart(cartId), lineItem));
            group.MapPut("{cartId}/items/{lineItemId}", (string cartId, string lineItemId, int quantity) =>
            {
                var line = Line(Cart(cartId), lineItemId);
                line.Quantity = quantity >= 1 ? quantity : throw Error(400, "The quantity must be at least 1.");
            });
            group.MapDelete("{cartId}/items/{lineItemId}", (string cartId, string lineItemId) =>
            {
                var cart = Cart(cartId);
                cart.Items.Remove(Line(cart, lineItemId));
                return Count(cart);
            });
            group.MapDelete("{cartId}/items", (string cartId) => Cart(cartId).Items.Clear());
            group.MapGet("{cartId}/itemscount", (string cartId) => Count(Cart(cartId)));
            group.MapPost("{cartId}/merge", (string cartId, ShoppingCart otherCart) =>
            {
                var cart = Cart(cartId);
                foreach (var line in otherCart.Items ?? new List<LineItem>())
                {
                    AddItem(cart, new LineItem { ProductId = line.ProductId, Name = line.Name, Quantity = line.Quantity });
                }
                cart.Coupon = otherCart.Coupon ?? cart.Coupon;
            });
            group.MapPost("{cartId}/coupons/{couponCode}", (string cartId, string couponCode) =>
            {
                Cart(cartId).Coupon = couponCode;
            });
            group.MapDelete("{cartId}/coupons/{couponCode}", (string cartId, string couponCode) =>
            {
                var cart = Cart(cartId);
                if (cart.Coupon == couponCode)
                {
                    cart.Coupon = null;
                }
            });
            group.MapGet("{cartId}/shippingrates", (string cartId) =>
            {
                var cart = Cart(cartId);
                return ShippingMethods.Select(m => new ShippingRate { ShippingMethodCode = m.Code, Rate = m.Rate, Currency = cart.Currency });
            });
            group.MapGet("{cartId}/paymentmethods", (string cartId) =>
            {
                Cart(cartId);
                return PaymentMethods;
            });
            group.MapPost("{cartId}/shipments", (string cartId, Shipment shipment) => Put(Cart(cartId).Shipments, shipment, s => s.Id, id => shipment.Id = id));
            group.MapPost("{cartId}/payments", (string cartId, Payment payment) => Put(Cart(cartId).Payments, payment, p => p.Id, id => payment.Id = id));
        }

        private ShoppingCart Store(ShoppingCart cart, string id)
        {
            cart.Id = id;
            cart.Items ??= new List<LineItem>();
            cart.Shipments ??= new List<Shipment>();
            cart.Payments ??= new List<Payment>();
            foreach (var line in cart.Items)
            {
                line.Id ??= NewId();
            }
            return carts[id] = cart;
        }

        private ShoppingCart Cart(string cartId)
        {
            return cartId != null && carts.TryGetValue(cartId, out var cart) ? cart : throw Error(404, "Unknown cart " + cartId);
        }

        private static LineItem Line(ShoppingCart cart, string lineItemId)
        {
            return cart.Items.FirstOrDefault(l => l.Id == lineItemId) ?? throw Error(404, "Unknown line item " + lineItemId);
        }

        private static int Count(ShoppingCart cart) => cart.Items.Sum(l => l.Quantity ?? 0);

        private static void AddItem(ShoppingCart cart, LineItem lineItem)
        {
            var line = cart.Items.FirstOrDefault(l => l.ProductId == lineItem.ProductId);
            if (line != null)
            {
                line.Quantity = (line.Quantity ?? 0) + (lineItem.Quantity ?? 0);
                return;
            }
            lineItem.Id = NewId();
            cart.Items.Add(lineItem);
        }

        private static void Put<T>(IList<T> list, T item, Func<T, string> id, Action<string> setId)
        {
            var index = id(item) == null ? -1 : list.Select(id).ToList().IndexOf(id(item));
            if (index >= 0)
            {
                list[index] = item;
                return;
            }
            setId(NewId());
            list.Add(item);
        }
    }
}
