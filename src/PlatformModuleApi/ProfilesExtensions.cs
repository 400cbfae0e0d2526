using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using BrariZo.Storefront.AutoRestClients.PlatformModuleApi.Models;

namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi
{
    /// <summary>
    /// Extension methods for Profiles.
    /// </summary>
    public static partial class ProfilesExtensions
    {
        /// <summary>
        /// Returns user profile of currently logged user
        /// </summary>
        /// <remarks>
        /// When user is not logged then returns empty profile 
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static UserProfile GetCurrentUserProfile(this IProfiles operations)
        {
            // Runs the async call on a thread-pool task and blocks on it, so any synchronization
            // context of the caller (such as an ASP.NET request) is not captured and cannot
            // deadlock the wait. GetAwaiter().GetResult() rethrows the original exception rather
            // than an AggregateException.
            return Task.Factory.StartNew(s => ((IProfiles)s).GetCurrentUserProfileAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Returns user profile of currently logged user
        /// </summary>
        /// <remarks>
        /// When user is not logged then returns empty profile 
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<UserProfile> GetCurrentUserProfileAsync(this IProfiles operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // ConfigureAwait(false) keeps the continuation off the caller's context, which the
            // blocking wrapper depends on. Null passes no custom headers.
            using (var _result = await operations.GetCurrentUserProfileWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // Body is read before the response wrapper is disposed; the returned profile is
                // all the caller gets, with status and headers discarded.
                return _result.Body;
            }
        }

        /// <summary>
        /// Update user profile
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static void UpdateCurrentUserProfile(this IProfiles operations, UserProfile userProfile)
        {
            // Same blocking pattern as the profile getter; the cancellation token is fixed to
            // None, so this form cannot be cancelled.
            Task.Factory.StartNew(s => ((IProfiles)s).UpdateCurrentUserProfileAsync(userProfile), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update user profile
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task UpdateCurrentUserProfileAsync(this IProfiles operations, UserProfile userProfile, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null passes no custom headers. Any failure surfaces as an exception from the awaited
            // call, since nothing is returned.
            await operations.UpdateCurrentUserProfileWithHttpMessagesAsync(userProfile, null, cancellationToken).ConfigureAwait(false);
        }
    }
}
