namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi
{
    using System.Threading;
    using System.Threading.Tasks;
    using Models;

    /// <summary>
    /// Extension methods for CatalogModuleExportImport.
    /// </summary>
    public static class CatalogModuleExportImportExtensions
    {
            /// <summary>
            /// Start data export
            /// </summary>
            /// <remarks>
            /// <p>Export datafile example below.
            /// <h4>Notice</h4>
            /// Multiple values could be separated by mvSep, default value: ;
            /// </p>
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='exportInfo'>
            /// </param>
            public static ExportNotification DoExport(this ICatalogModuleExportImport operations, CsvExportInfo exportInfo)
            {
                // The blocking form runs the async call on the default thread pool scheduler
                // instead of awaiting it on the caller's thread, so a request context such as
                // ASP.NET's synchronization context is not captured and the wait cannot deadlock
                // on it. Unwrap turns the Task of Task into the inner task, and
                // GetAwaiter().GetResult() rethrows the original exception rather than an
                // AggregateException. No cancellation token can be passed here, so the call runs
                // until the request finishes or fails.
                return Task.Factory.StartNew(s => ((ICatalogModuleExportImport)s).DoExportAsync(exportInfo), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Start data export
            /// </summary>
            /// <remarks>
            /// <p>Export datafile example below.
            /// <h4>Notice</h4>
            /// Multiple values could be separated by mvSep, default value: ;
            /// </p>
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='exportInfo'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<ExportNotification> DoExportAsync(this ICatalogModuleExportImport operations, CsvExportInfo exportInfo, CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) keeps the continuation off the caller's context, which the
                // blocking wrapper relies on. Passing null sends no extra request headers.
                using (var _result = await operations.DoExportWithHttpMessagesAsync(exportInfo, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the using block disposes the response wrapper, so the
                    // returned object must not depend on the HTTP response staying open.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get CSV file mapping configuration (column names, delimeter, list of lookups).
            /// </summary>
            /// <remarks>
            /// Used in conjunction with Property Mapping step of the import wizard.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='fileUrl'>
            /// File URL.
            /// </param>
            /// <param name='delimiter'>
            /// CSV file delimiter character (default ',').
            /// </param>
            public static CsvProductMappingConfiguration GetMappingConfiguration(this ICatalogModuleExportImport operations, string fileUrl, string delimiter = default(string))
            {
                // Same blocking pattern as the export call: the async call runs on the thread
                // pool, and the first real exception is rethrown unwrapped. A delimiter left as
                // null is passed on unchanged, so any default comes from the lower-level call or
                // the server, not from this method.
                return Task.Factory.StartNew(s => ((ICatalogModuleExportImport)s).GetMappingConfigurationAsync(fileUrl, delimiter), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get CSV file mapping configuration (column names, delimeter, list of lookups).
            /// </summary>
            /// <remarks>
            /// Used in conjunction with Property Mapping step of the import wizard.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='fileUrl'>
            /// File URL.
            /// </param>
            /// <param name='delimiter'>
            /// CSV file delimiter character (default ',').
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<CsvProductMappingConfiguration> GetMappingConfigurationAsync(this ICatalogModuleExportImport operations, string fileUrl, string delimiter = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // fileUrl and delimiter are forwarded as given; no check for null or empty values
                // happens here, so any validation happens in the lower-level call or on the
                // server.
                using (var _result = await operations.GetMappingConfigurationWithHttpMessagesAsync(fileUrl, delimiter, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the deserialized body leaves this method; status code and headers are
                    // dropped when the wrapper is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Start data import
            /// </summary>
            /// <remarks>
            /// <p>Import datafile example below.
            /// <h4>Notice</h4>
            /// Multiple values could be separated by mvSep, default value: ;
            /// </p>
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='importInfo'>
            /// </param>
            public static ImportNotification DoImport(this ICatalogModuleExportImport operations, CsvImportInfo importInfo)
            {
                // Blocks the calling thread until the import request has returned its
                // notification. The thread pool hop avoids deadlock under a captured
                // synchronization context.
                return Task.Factory.StartNew(s => ((ICatalogModuleExportImport)s).DoImportAsync(importInfo), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Start data import
            /// </summary>
            /// <remarks>
            /// <p>Import datafile example below.
            /// <h4>Notice</h4>
            /// Multiple values could be separated by mvSep, default value: ;
            /// </p>
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='importInfo'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<ImportNotification> DoImportAsync(this ICatalogModuleExportImport operations, CsvImportInfo importInfo, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent and the caller's token is passed through, so
                // cancelling stops the request and not the import already accepted by the server.
                using (var _result = await operations.DoImportWithHttpMessagesAsync(importInfo, null, cancellationToken).ConfigureAwait(false))
                {
                    // The notification is taken out before the response wrapper is disposed at the
                    // end of the using block.
                    return _result.Body;
                }
            }
    }
}
