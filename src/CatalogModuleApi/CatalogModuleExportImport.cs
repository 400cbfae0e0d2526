/*
 * Sends the catalog module's CSV requests through the owning CatalogModuleApiClient. Export and
 * import post their info objects as bodies and get notifications back, while the mapping request
 * is a GET with no body that carries the file location and delimiter as named pairs. The three
 * share no state but the client reference. Program.cs places the mapping returned by
 * GetMappingConfiguration into CsvImportInfo.Configuration before DoImport, so the mapping call
 * has to come first there.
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
    /// The catalog module's CSV operations, sent to the platform's api/catalog/import and api/catalog/export routes.
    /// </summary>
    public class CatalogModuleExportImport : ICatalogModuleExportImport
    {
        /// <summary>Makes the group for its client.</summary>
        public CatalogModuleExportImport(CatalogModuleApiClient client)
        {
            // Set once with a private setter, so all three operations use one client.
            Client = client;
        }

        /// <summary>The client that sends the operations.</summary>
        public CatalogModuleApiClient Client { get; private set; }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<ExportNotification>> DoExportWithHttpMessagesAsync(CsvExportInfo exportInfo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<ExportNotification>(HttpMethod.Post, "api/catalog/export", exportInfo, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<CsvProductMappingConfiguration>> GetMappingConfigurationWithHttpMessagesAsync(string fileUrl, string delimiter = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both values go to SendAsync as named pairs, and the delimiter pair is passed even
            // when it is left at its null default.
            return Client.SendAsync<CsvProductMappingConfiguration>(HttpMethod.Get, "api/catalog/import/mappingconfiguration", null, customHeaders, cancellationToken, ("fileUrl", fileUrl), ("delimiter", delimiter));
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<ImportNotification>> DoImportWithHttpMessagesAsync(CsvImportInfo importInfo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The import info, holding the catalog id, file location and mapping configuration, is
            // the POST body; the result is an ImportNotification.
            return Client.SendAsync<ImportNotification>(HttpMethod.Post, "api/catalog/import", importInfo, customHeaders, cancellationToken);
        }
    }
}
