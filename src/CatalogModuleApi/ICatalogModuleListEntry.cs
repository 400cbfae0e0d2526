namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The catalog module's list entry operations.
    /// </summary>
    public interface ICatalogModuleListEntry
    {
        /// <summary>Searches the categories and products of a catalog.</summary>
        Task<HttpOperationResponse<ListEntrySearchResult>> ListItemsSearchWithHttpMessagesAsync(SearchCriteria criteria, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Links products and categories into catalogs.</summary>
        Task<HttpOperationResponse> CreateLinksWithHttpMessagesAsync(IList<ListEntryLink> links, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Removes links.</summary>
        Task<HttpOperationResponse> DeleteLinksWithHttpMessagesAsync(IList<ListEntryLink> links, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Moves products and categories.</summary>
        Task<HttpOperationResponse> MoveWithHttpMessagesAsync(MoveInfo moveInfo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
