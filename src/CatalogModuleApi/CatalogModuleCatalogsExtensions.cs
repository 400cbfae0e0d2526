using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Newtonsoft.Json;
using BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models;

namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi
{
    public static class CatalogModuleCatalogsExtensions
    {
            /// <summary>
            /// Get list of catalogs
            /// </summary>
            /// <remarks>
            /// Gets list of all registered catalogs with their properties
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static IList<Catalog> GetCatalogs(this ICatalogModuleCatalogs operations)
            {
                // Runs the async call on the thread pool (TaskScheduler.Default) so that blocking
                // on it here does not deadlock when the caller holds an ASP.NET request context.
                // The operations object goes in as task state rather than a captured variable.
                // Unwrap yields the inner HTTP task. GetAwaiter().GetResult() rethrows the
                // original exception rather than an AggregateException. CancellationToken.None
                // means the waiting form can never be cancelled.
                return Task.Factory.StartNew(s => ((ICatalogModuleCatalogs)s).GetCatalogsAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Get list of catalogs
            /// </summary>
            /// <remarks>
            /// Gets list of all registered catalogs with their properties
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<Catalog>> GetCatalogsAsync(this ICatalogModuleCatalogs operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no custom headers. ConfigureAwait(false) resumes off the
                // caller's context, which the waiting wrapper relies on to avoid blocking its own
                // continuation.
                using (var _result = await operations.GetCatalogsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the using block disposes the response and its HTTP
                    // messages. The deserialized object stays usable after disposal. Body may be
                    // null if the server returns no content.
                    return _result.Body;
                }
            }
    
            /// <summary>
            /// Update a catalog
            /// </summary>
            /// <remarks>
            /// Updates changed properties of catalog
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='catalog'>
            /// Updated catalog
            /// </param>
            public static void Update(this ICatalogModuleCatalogs operations, Catalog catalog)
            {
                // Same thread pool pattern as GetCatalogs. The catalog is captured by the lambda,
                // so changes made to it before the task runs are what get sent.
                Task.Factory.StartNew(s => ((ICatalogModuleCatalogs)s).UpdateAsync(catalog), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Update a catalog
            /// </summary>
            /// <remarks>
            /// Updates changed properties of catalog
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='catalog'>
            /// Updated catalog
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task UpdateAsync(this ICatalogModuleCatalogs operations, Catalog catalog, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No result is returned. A failed request surfaces only as an exception from the
                // awaited call, so callers must not treat a normal return as anything beyond "no
                // error was thrown".
                await operations.UpdateWithHttpMessagesAsync(catalog, null, cancellationToken).ConfigureAwait(false);
            }
    
            /// <summary>
            /// Create new catalog
            /// </summary>
            /// <remarks>
            /// Creates a new catalog in the registry
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Catalog Create(this ICatalogModuleCatalogs operations, Catalog catalog)
            {
                // Same thread pool pattern as GetCatalogs. The catalog returned is the server's
                // copy, which can differ from the one passed in.
                return Task.Factory.StartNew(s => ((ICatalogModuleCatalogs)s).CreateAsync(catalog), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Create new catalog
            /// </summary>
            /// <remarks>
            /// Creates a new catalog in the registry
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Catalog> CreateAsync(this ICatalogModuleCatalogs operations, Catalog catalog, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The server's response body replaces the input, so
                // callers should use the returned catalog rather than the argument.
                using (var _result = await operations.CreateWithHttpMessagesAsync(catalog, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }
    
            /// <summary>
            /// Get the catalog
            /// </summary>
            /// <remarks>
            /// Gets detailed information about the catalog by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Catalog ID
            /// </param>
            public static Catalog Get(this ICatalogModuleCatalogs operations, string id)
            {
                // Same thread pool pattern as GetCatalogs. The id is captured by the lambda and is
                // not checked here.
                return Task.Factory.StartNew(s => ((ICatalogModuleCatalogs)s).GetAsync(id), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Get the catalog
            /// </summary>
            /// <remarks>
            /// Gets detailed information about the catalog by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Catalog ID
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Catalog> GetAsync(this ICatalogModuleCatalogs operations, string id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The id is passed through unchanged. Any validation of null or empty values
                // happens in GetWithHttpMessagesAsync or on the server.
                using (var _result = await operations.GetWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }
    
            /// <summary>
            /// Deletes the catalog
            /// </summary>
            /// <remarks>
            /// Deletes the catalog by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// catalog ID
            /// </param>
            public static void Delete(this ICatalogModuleCatalogs operations, string id)
            {
                // Same thread pool pattern as GetCatalogs. Blocks until the delete request
                // completes or throws.
                Task.Factory.StartNew(s => ((ICatalogModuleCatalogs)s).DeleteAsync(id), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Deletes the catalog
            /// </summary>
            /// <remarks>
            /// Deletes the catalog by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// catalog ID
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task DeleteAsync(this ICatalogModuleCatalogs operations, string id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is not kept. As with UpdateAsync, a failure shows up only as an
                // exception.
                await operations.DeleteWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false);
            }
    
            /// <summary>
            /// Get new catalog
            /// </summary>
            /// <remarks>
            /// Gets new catalog with predefined catalog languages list
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Catalog GetNewCatalog(this ICatalogModuleCatalogs operations)
            {
                // Same thread pool pattern as GetCatalogs. The template comes from the server, so
                // each call costs a round trip.
                return Task.Factory.StartNew(s => ((ICatalogModuleCatalogs)s).GetNewCatalogAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Get new catalog
            /// </summary>
            /// <remarks>
            /// Gets new catalog with predefined catalog languages list
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Catalog> GetNewCatalogAsync(this ICatalogModuleCatalogs operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The returned catalog is a template to fill in and pass to Create. Fetching it
                // does not store anything.
                using (var _result = await operations.GetNewCatalogWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }
    
            /// <summary>
            /// Get new virtual catalog
            /// </summary>
            /// <remarks>
            /// Gets new virtual catalog with predefined catalog languages list
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Catalog GetNewVirtualCatalog(this ICatalogModuleCatalogs operations)
            {
                // Same thread pool pattern as GetCatalogs, for the virtual catalog template.
                return Task.Factory.StartNew(s => ((ICatalogModuleCatalogs)s).GetNewVirtualCatalogAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Get new virtual catalog
            /// </summary>
            /// <remarks>
            /// Gets new virtual catalog with predefined catalog languages list
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Catalog> GetNewVirtualCatalogAsync(this ICatalogModuleCatalogs operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Works like GetNewCatalogAsync, except the server returns a template for a
                // virtual catalog.
                using (var _result = await operations.GetNewVirtualCatalogWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

    }
}
