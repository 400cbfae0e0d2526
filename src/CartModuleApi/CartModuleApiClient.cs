namespace BrariZo.Storefront.AutoRestClients.CartModuleApi
{
    using System;
    using Microsoft.Rest;

    /// <summary>
    /// The client of the platform's cart module.
    /// </summary>
    public class CartModuleApiClient : RestServiceClient<CartModuleApiClient>
    {
        /// <summary>Makes a client of the platform at baseUri; credentials may be null for an anonymous caller.</summary>
        public CartModuleApiClient(Uri baseUri, ServiceClientCredentials credentials)
            : base(baseUri, credentials)
        {
            CartModule = new CartModule(this);
        }

        /// <summary>The cart module's operations.</summary>
        public virtual ICartModule CartModule { get; private set; }
    }
}
