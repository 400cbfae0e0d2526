/*
 * Sends the current user's profile operations through the shared client's SendAsync. Both calls
 * target the same currentuser route, and the HTTP method chooses read or write: a GET reads the
 * response as UserProfile, and a POST stores a profile without reading any body.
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
    /// The profile operations, sent to the platform's api/platform/profiles routes.
    /// </summary>
    public class Profiles : IProfiles
    {
        /// <summary>Makes the group for its client.</summary>
        public Profiles(PlatformModuleApiClient client)
        {
            Client = client;
        }

        /// <summary>The client that sends the operations.</summary>
        public PlatformModuleApiClient Client { get; private set; }

        /// <inheritdoc/>
        public Task<HttpOperationResponse<UserProfile>> GetCurrentUserProfileWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The body is null, so the GET carries no content; an empty or 204 response leaves
            // Body null.
            return Client.SendAsync<UserProfile>(HttpMethod.Get, "api/platform/profiles/currentuser", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc/>
        public Task<HttpOperationResponse> UpdateCurrentUserProfileWithHttpMessagesAsync(UserProfile userProfile, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The whole profile, settings included, is serialized as JSON with null properties
            // left out.
            return Client.SendAsync(HttpMethod.Post, "api/platform/profiles/currentuser", userProfile, customHeaders, cancellationToken);
        }
    }
}
