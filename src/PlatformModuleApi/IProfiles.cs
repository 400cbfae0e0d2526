namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// The platform's operations on the current user's profile.
    /// </summary>
    public interface IProfiles
    {
        /// <summary>Gets the current user's profile; an anonymous caller gets an empty one.</summary>
        Task<HttpOperationResponse<UserProfile>> GetCurrentUserProfileWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>Stores the current user's profile.</summary>
        Task<HttpOperationResponse> UpdateCurrentUserProfileWithHttpMessagesAsync(UserProfile userProfile, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
