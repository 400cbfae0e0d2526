namespace BrariZo.Storefront.AutoRestClients.PlatformModuleApi
{
    using System;
    using Microsoft.Rest;

    /// <summary>
    /// The client of the platform module.
    /// </summary>
    public class PlatformModuleApiClient : RestServiceClient<PlatformModuleApiClient>
    {
        /// <summary>Makes a client of the platform at baseUri; credentials may be null for an anonymous caller.</summary>
        public PlatformModuleApiClient(Uri baseUri, ServiceClientCredentials credentials)
            : base(baseUri, credentials)
        {
            Profiles = new Profiles(this);
            PushNotificationOperations = new PushNotificationOperations(this);
        }

        /// <summary>The current user's profile operations.</summary>
        public virtual IProfiles Profiles { get; private set; }

        /// <summary>The current user's notification operations.</summary>
        public virtual IPushNotificationOperations PushNotificationOperations { get; private set; }
    }
}
