// The library's example: a storefront calls each module once through the extension methods.
// Usage: dotnet run --project example -- <platform base URL> <user name>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrariZo.Storefront.AutoRestClients.CartModuleApi;
using BrariZo.Storefront.AutoRestClients.CartModuleApi.Models;
using BrariZo.Storefront.AutoRestClients.CatalogModuleApi;
using BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models;
using BrariZo.Storefront.AutoRestClients.PlatformModuleApi;
using BrariZo.Storefront.AutoRestClients.PlatformModuleApi.Models;
using Microsoft.Rest;

// Both arguments are required; with fewer, the usage goes to standard error and the program exits
// with code 1 before any client is made.
if (args.Length < 2)
{
    Console.Error.WriteLine("Usage: dotnet run --project example -- <platform base URL> <user name>");
    return 1;
}
// The Uri constructor throws UriFormatException if the first argument is not an absolute URI, so a
// bad base URL stops the run here.
var baseUri = new Uri(args[0]);
var credentials = new BasicAuthenticationCredentials { UserName = args[1], Password = "" };

// Each module gets its own client built from the same base URI and credentials, and each using
// block disposes its client before the next one is made.
using (var carts = new CartModuleApiClient(baseUri, credentials))
{
    // The cart returned by Create carries the server's Id, and every later cart call uses that Id.
    var cart = carts.CartModule.Create(new ShoppingCart { Name = "default", StoreId = "store", CustomerId = args[1], Currency = "USD", LanguageCode = "en-US" });
    carts.CartModule.AddItemToCart(cart.Id, new LineItem { ProductId = "sneaker", Name = "Sneaker", Quantity = 1 });
    carts.CartModule.AddItemToCart(cart.Id, new LineItem { ProductId = "sock", Name = "Sock", Quantity = 3 });
    // First throws InvalidOperationException on an empty list, so the run needs at least one
    // shipping rate, and later one payment method, for the cart.
    var rate = carts.CartModule.GetAvailableShippingRates(cart.Id).First();
    carts.CartModule.AddOrUpdateCartShipment(cart.Id, new Shipment { ShipmentMethodCode = rate.ShippingMethodCode });
    var method = carts.CartModule.GetAvailablePaymentMethods(cart.Id).First();
    carts.CartModule.AddOrUpdateCartPayment(cart.Id, new Payment { PaymentGatewayCode = method.Code });
    // The items count is fetched inside the interpolation, after the shipment and payment have
    // been set.
    Console.WriteLine($"Cart {cart.Id}: shipping {rate.ShippingMethodCode} at {rate.Rate} {rate.Currency}, paying by {method.Name}, {carts.CartModule.GetCartItemsCount(cart.Id)} items");
}

using (var catalogs = new CatalogModuleApiClient(baseUri, credentials))
{
    // The catalog from GetNewCatalog is named locally and then replaced by the one Create returns,
    // so catalog.Id is the server's id.
    var catalog = catalogs.CatalogModuleCatalogs.GetNewCatalog();
    catalog.Name = "Shoes";
    catalog = catalogs.CatalogModuleCatalogs.Create(catalog);
    // Putting the catalog id in the temp file name gives each run's catalog its own CSV file.
    var file = Path.Combine(Path.GetTempPath(), "example-" + catalog.Id + ".csv");
    File.WriteAllLines(file, new[] { "Code,Name,Category", "s1,Sneaker,Running", "b1,Boot,Hiking" });
    // The local path is sent as the file location, and the mapping it returns is reused unchanged
    // as the import configuration.
    var mapping = catalogs.CatalogModuleExportImport.GetMappingConfiguration(file);
    Console.WriteLine($"Catalog {catalog.Name}: columns {string.Join(", ", mapping.CsvColumns)}");
    var import = catalogs.CatalogModuleExportImport.DoImport(new CsvImportInfo { CatalogId = catalog.Id, FileUrl = file, Configuration = mapping });
    Console.WriteLine($"Import: {import.ProcessedCount} of {import.TotalCount} rows");
    // The search is limited to the new catalog by its id; each entry found is printed as its type
    // and name.
    var found = catalogs.CatalogModuleListEntry.ListItemsSearch(new SearchCriteria { CatalogId = catalog.Id, Keyword = "boot" });
    Console.WriteLine($"Search for boot: {string.Join(", ", found.ListEntries.Select(e => e.Type + " " + e.Name))}");
    var export = catalogs.CatalogModuleExportImport.DoExport(new CsvExportInfo { CatalogId = catalog.Id });
    Console.WriteLine($"Export: {export.ProcessedCount} products to {export.DownloadUrl}");
}

using (var platform = new PlatformModuleApiClient(baseUri, credentials))
{
    platform.Profiles.UpdateCurrentUserProfile(new UserProfile { Settings = new Dictionary<string, string> { ["language"] = "en-US" } });
    var profile = platform.Profiles.GetCurrentUserProfile();
    // Settings print as key=value pairs joined by ", ", such as "language=en-US" after the update
    // above.
    Console.WriteLine($"Profile {profile.Id}: {string.Join(", ", profile.Settings.Select(s => s.Key + "=" + s.Value))}");
    var notifications = platform.PushNotificationOperations.Search(new PushNotificationSearchCriteria());
    foreach (var notification in notifications.NotifyEvents)
    {
        // IsNew is nullable, so comparing with true treats null as not new; only true adds "
        // (new)".
        Console.WriteLine($"Notification: {notification.Title}{(notification.IsNew == true ? " (new)" : "")}");
    }
    // MarkAllAsRead runs inside the interpolation, after every notification has been printed.
    Console.WriteLine($"Marked as read; new now: {platform.PushNotificationOperations.MarkAllAsRead().NewCount}");
}
return 0;
