using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using BrariZo.Storefront.AutoRestClients.PlatformModuleApi.Models;

namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi
{
    /// <summary>
    /// Extension methods for PushNotificationOperations.
    /// </summary>
    public static partial class PushNotificationOperationsExtensions
    {
        /// <summary>
        /// Search common for the user with specified id notifications.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='criteria'>
        /// Notification search criteria
        /// </param>
        public static PushNotificationSearchResult Search(this IPushNotificationOperations operations, PushNotificationSearchCriteria criteria)
        {
            // The operations object is passed as task state rather than captured, while criteria
            // is captured by the lambda. The wait blocks a caller thread until the request
            // finishes and cannot be cancelled.
            return Task.Factory.StartNew(s => ((IPushNotificationOperations)s).SearchAsync(criteria), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Search common for the user with specified id notifications.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='criteria'>
        /// Notification search criteria
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<PushNotificationSearchResult> SearchAsync(this IPushNotificationOperations operations, PushNotificationSearchCriteria criteria, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null passes no custom headers. ConfigureAwait(false) avoids resuming on the caller's
            // context, which the blocking Search wrapper relies on to avoid deadlock.
            using (var _result = await operations.SearchWithHttpMessagesAsync(criteria, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the deserialized body is returned; the HTTP response is disposed when the
                // using block exits.
                return _result.Body;
            }
        }

        /// <summary>
        /// Mark all not notifications for the user as read
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static PushNotificationSearchResult MarkAllAsRead(this IPushNotificationOperations operations)
        {
            // Blocks on a thread-pool task with no cancellation; exceptions are rethrown unwrapped
            // by GetResult.
            return Task.Factory.StartNew(s => ((IPushNotificationOperations)s).MarkAllAsReadAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Mark all not notifications for the user as read
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<PushNotificationSearchResult> MarkAllAsReadAsync(this IPushNotificationOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes no criteria, so it applies to all of the current user's notifications. Null
            // passes no custom headers.
            using (var _result = await operations.MarkAllAsReadWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
    }
}
