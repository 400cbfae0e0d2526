namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The catalog module's CSV import and export operations.
    /// </summary>
    public interface ICatalogModuleExportImport
    {
        /// <summary>Exports a catalog's products to a CSV file.</summary>
        Task<HttpOperationResponse<ExportNotification>> DoExportWithHttpMessagesAsync(CsvExportInfo exportInfo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Gets the column mapping of a CSV file.</summary>
        Task<HttpOperationResponse<CsvProductMappingConfiguration>> GetMappingConfigurationWithHttpMessagesAsync(string fileUrl, string delimiter = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Imports a CSV file's products into a catalog.</summary>
        Task<HttpOperationResponse<ImportNotification>> DoImportWithHttpMessagesAsync(CsvImportInfo importInfo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
