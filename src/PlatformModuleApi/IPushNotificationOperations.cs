namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The platform's operations on the current user's notifications.
    /// </summary>
    public interface IPushNotificationOperations
    {
        /// <summary>Searches the current user's notifications.</summary>
        Task<HttpOperationResponse<PushNotificationSearchResult>> SearchWithHttpMessagesAsync(PushNotificationSearchCriteria criteria, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Marks all the current user's notifications as read.</summary>
        Task<HttpOperationResponse<PushNotificationSearchResult>> MarkAllAsReadWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
