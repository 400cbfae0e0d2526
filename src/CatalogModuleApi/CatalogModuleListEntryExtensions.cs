namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Models;

    /// <summary>
    /// Extension methods for CatalogModuleListEntry.
    /// </summary>
    public static class CatalogModuleListEntryExtensions
    {
            /// <summary>
            /// Search for items in categories and catalogs
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='criteria'>
            /// </param>
            public static ListEntrySearchResult ListItemsSearch(this ICatalogModuleListEntry operations, SearchCriteria criteria)
            {
                // The blocking search runs the async call on the default scheduler so a captured
                // request context cannot deadlock the wait. GetResult surfaces the underlying
                // exception, not an AggregateException.
                return Task.Factory.StartNew(s => ((ICatalogModuleListEntry)s).ListItemsSearchAsync(criteria), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search for items in categories and catalogs
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='criteria'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<ListEntrySearchResult> ListItemsSearchAsync(this ICatalogModuleListEntry operations, SearchCriteria criteria, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The criteria object is forwarded unchanged, with no custom headers, and the
                // continuation does not return to the caller's context.
                using (var _result = await operations.ListItemsSearchWithHttpMessagesAsync(criteria, null, cancellationToken).ConfigureAwait(false))
                {
                    // Reads the result body before the using block disposes the HTTP response
                    // wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create links
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='links'>
            /// </param>
            public static void CreateLinks(this ICatalogModuleListEntry operations, IList<ListEntryLink> links)
            {
                // There is no return value; GetResult is still called so the caller blocks until
                // the request ends and any failure is rethrown here instead of being lost.
                Task.Factory.StartNew(s => ((ICatalogModuleListEntry)s).CreateLinksAsync(links), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create links
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='links'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task CreateLinksAsync(this ICatalogModuleListEntry operations, IList<ListEntryLink> links, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response wrapper returned here is neither kept nor disposed; only completion
                // or an exception reaches the caller.
                await operations.CreateLinksWithHttpMessagesAsync(links, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Delete links
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='links'>
            /// </param>
            public static void DeleteLinks(this ICatalogModuleListEntry operations, IList<ListEntryLink> links)
            {
                // Same blocking pattern as CreateLinks: waits for the delete request and rethrows
                // its first exception directly.
                Task.Factory.StartNew(s => ((ICatalogModuleListEntry)s).DeleteLinksAsync(links), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Delete links
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='links'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task DeleteLinksAsync(this ICatalogModuleListEntry operations, IList<ListEntryLink> links, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only completion or failure is observed; the response content is ignored.
                await operations.DeleteLinksWithHttpMessagesAsync(links, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Move terminal category items
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='moveInfo'>
            /// </param>
            public static void Move(this ICatalogModuleListEntry operations, MoveInfo moveInfo)
            {
                // Waits on the thread pool task so the move completes, or throws, before this
                // method returns.
                Task.Factory.StartNew(s => ((ICatalogModuleListEntry)s).MoveAsync(moveInfo), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Move terminal category items
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='moveInfo'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task MoveAsync(this ICatalogModuleListEntry operations, MoveInfo moveInfo, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The caller's token is forwarded; cancelling ends the wait for the request, and
                // the response content is not read.
                await operations.MoveWithHttpMessagesAsync(moveInfo, null, cancellationToken).ConfigureAwait(false);
            }
    }
}
