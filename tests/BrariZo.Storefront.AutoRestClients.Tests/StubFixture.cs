/*
 * Starts the server once through StubServer.Build, records its bound address as BaseUri, and stops
 * it when the collection ends; User builds Basic credentials whose user name identifies the
 * caller.
 */
namespace BrariZo.Storefront.AutoRestClients.Tests
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using BrariZo.Storefront.PlatformStub;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.Rest;
    using Xunit;

    /// <summary>
    /// Starts the platform stand-in once, in-process on 127.0.0.1 with a free port, for all tests.
    /// </summary>
    public class StubFixture : IAsyncLifetime
    {
        private WebApplication app;

        public Uri BaseUri { get; private set; }

        public async Task InitializeAsync()
        {
            // Port 0 lets the OS pick a free port.
            app = StubServer.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            await app.StartAsync();
            // Urls holds the real port only after StartAsync, so BaseUri is read afterwards.
            BaseUri = new Uri(app.Urls.First());
        }

        public async Task DisposeAsync() => await app.DisposeAsync();

        public static ServiceClientCredentials User(string userName) => new BasicAuthenticationCredentials { UserName = userName, Password = "any" };
    }

    [CollectionDefinition("stub")]
    public class StubCollection : ICollectionFixture<StubFixture>
    {
    }
}
