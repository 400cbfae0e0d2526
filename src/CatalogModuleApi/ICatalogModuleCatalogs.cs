namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The catalog module's catalog operations.
    /// </summary>
    public interface ICatalogModuleCatalogs
    {
        /// <summary>Gets every catalog.</summary>
        Task<HttpOperationResponse<IList<Catalog>>> GetCatalogsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Updates a catalog.</summary>
        Task<HttpOperationResponse> UpdateWithHttpMessagesAsync(Catalog catalog, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Creates a catalog.</summary>
        Task<HttpOperationResponse<Catalog>> CreateWithHttpMessagesAsync(Catalog catalog, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Gets a catalog by id.</summary>
        Task<HttpOperationResponse<Catalog>> GetWithHttpMessagesAsync(string id, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Deletes a catalog by id.</summary>
        Task<HttpOperationResponse> DeleteWithHttpMessagesAsync(string id, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Gets a new, unsaved catalog.</summary>
        Task<HttpOperationResponse<Catalog>> GetNewCatalogWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Gets a new, unsaved virtual catalog.</summary>
        Task<HttpOperationResponse<Catalog>> GetNewVirtualCatalogWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
