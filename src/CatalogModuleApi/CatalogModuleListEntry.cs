/*
 * Maps each list-entry operation onto one call of the shared client's SendAsync. That call builds
 * the URL under the base URI, sends the argument as the JSON body, signs the request when
 * credentials are set, and throws HttpOperationException on a non-success status. Only the search
 * reads a response body. All four operations use POST, so link removal is told apart from link
 * creation by its route.
 */
namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The catalog module's list entry operations, sent to the platform's api/catalog/listentries routes.
    /// </summary>
    public class CatalogModuleListEntry : ICatalogModuleListEntry
    {
        /// <summary>Makes the group for its client.</summary>
        public CatalogModuleListEntry(CatalogModuleApiClient client)
        {
            // The client is stored without a null check, so a null client fails only when an
            // operation is called.
            Client = client;
        }

        /// <summary>The client that sends the operations.</summary>
        public CatalogModuleApiClient Client { get; private set; }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<ListEntrySearchResult>> ListItemsSearchWithHttpMessagesAsync(SearchCriteria criteria, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Unset criteria properties such as Skip or Take are left out of the JSON, because the
            // client ignores null values.
            return Client.SendAsync<ListEntrySearchResult>(HttpMethod.Post, "api/catalog/listentries", criteria, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> CreateLinksWithHttpMessagesAsync(IList<ListEntryLink> links, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The non-generic SendAsync is used, so the response body is never read.
            return Client.SendAsync(HttpMethod.Post, "api/catalog/listentrylinks", links, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> DeleteLinksWithHttpMessagesAsync(IList<ListEntryLink> links, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes the same link list as CreateLinks; only the /delete route marks this call as
            // removal.
            return Client.SendAsync(HttpMethod.Post, "api/catalog/listentrylinks/delete", links, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> MoveWithHttpMessagesAsync(MoveInfo moveInfo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null Category is left out of the JSON by the null-ignoring settings.
            return Client.SendAsync(HttpMethod.Post, "api/catalog/listentries/move", moveInfo, customHeaders, cancellationToken);
        }
    }
}
