/*
 * Sends the notification search and mark-all-read calls through the shared client's SendAsync.
 * Both calls use POST, and both read the answer as PushNotificationSearchResult. The search sends
 * its criteria as the JSON body, while mark-all-read sends none.
 */
namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The notification operations, sent to the platform's api/platform/pushnotifications routes.
    /// </summary>
    public class PushNotificationOperations : IPushNotificationOperations
    {
        /// <summary>Makes the group for its client.</summary>
        public PushNotificationOperations(PlatformModuleApiClient client)
        {
            Client = client;
        }

        /// <summary>The client that sends the operations.</summary>
        public PlatformModuleApiClient Client { get; private set; }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<PushNotificationSearchResult>> SearchWithHttpMessagesAsync(PushNotificationSearchCriteria criteria, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // An unset OnlyNew, Skip or Take is left out of the JSON, because the client ignores
            // null values.
            return Client.SendAsync<PushNotificationSearchResult>(HttpMethod.Post, "api/platform/pushnotifications", criteria, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<PushNotificationSearchResult>> MarkAllAsReadWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This POST sends no content, yet a non-empty response is still deserialized as a
            // search result.
            return Client.SendAsync<PushNotificationSearchResult>(HttpMethod.Post, "api/platform/pushnotifications/markallasread", null, customHeaders, cancellationToken);
        }
    }
}
