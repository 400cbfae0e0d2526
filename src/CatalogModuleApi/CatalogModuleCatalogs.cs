/*
 * Maps each catalog operation to an HTTP method and a route under api/catalog/catalogs, forwarding
 * the optional headers and cancellation token to the owning CatalogModuleApiClient's SendAsync and
 * returning its task unawaited. Only the operations taking an id add a path segment, escaped with
 * Uri.EscapeDataString. Listing, creating and updating share one path and differ by method, while
 * getnew and getnewvirtual fetch a catalog without sending a body. Program.cs calls GetNewCatalog,
 * sets the name, then passes the result to Create.
 */
namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The catalog module's catalog operations, sent to the platform's api/catalog/catalogs routes.
    /// </summary>
    public class CatalogModuleCatalogs : ICatalogModuleCatalogs
    {
        /// <summary>Makes the group for its client.</summary>
        public CatalogModuleCatalogs(CatalogModuleApiClient client)
        {
            // Set once with a private setter, so all operations of this group go through one
            // client.
            Client = client;
        }

        /// <summary>The client that sends the operations.</summary>
        public CatalogModuleApiClient Client { get; private set; }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<IList<Catalog>>> GetCatalogsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A single GET with no paging parameters lists the catalogs.
            return Client.SendAsync<IList<Catalog>>(HttpMethod.Get, "api/catalog/catalogs", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> UpdateWithHttpMessagesAsync(Catalog catalog, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // PUT with an untyped response, so the updated catalog is not returned, unlike Create,
            // which posts to the same path and gets a Catalog back.
            return Client.SendAsync(HttpMethod.Put, "api/catalog/catalogs", catalog, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<Catalog>> CreateWithHttpMessagesAsync(Catalog catalog, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<Catalog>(HttpMethod.Post, "api/catalog/catalogs", catalog, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<Catalog>> GetWithHttpMessagesAsync(string id, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The id is escaped as one segment: "a/b" becomes "api/catalog/catalogs/a%2Fb". A null
            // id throws ArgumentNullException before sending.
            return Client.SendAsync<Catalog>(HttpMethod.Get, "api/catalog/catalogs/" + Uri.EscapeDataString(id), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> DeleteWithHttpMessagesAsync(string id, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same route as Get; only the DELETE method differs.
            return Client.SendAsync(HttpMethod.Delete, "api/catalog/catalogs/" + Uri.EscapeDataString(id), null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<Catalog>> GetNewCatalogWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sends no body and returns a Catalog; Program.cs fills in its name and passes it to
            // Create.
            return Client.SendAsync<Catalog>(HttpMethod.Get, "api/catalog/catalogs/getnew", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<Catalog>> GetNewVirtualCatalogWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Differs from GetNewCatalog only in the last route segment.
            return Client.SendAsync<Catalog>(HttpMethod.Get, "api/catalog/catalogs/getnewvirtual", null, customHeaders, cancellationToken);
        }
    }
}
