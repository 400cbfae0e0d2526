// A stand-in for the platform's REST API, which can't be had here: it keeps everything in memory.
namespace BrariZo.Storefront.PlatformStub
{
    using System;
    using System.Text;
    using System.Threading;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;

    /// <summary>
    /// Sets up the stand-in's routes, for its own start and for the tests.
    /// </summary>
    public static class StubServer
    {
        /// <summary>Builds the stand-in with the host's arguments (such as --urls).</summary>
        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var gate = new SemaphoreSlim(1);
            app.Use(async (context, next) =>
            {
                // One request at a time, so that the in-memory state needs no other locking.
                await gate.WaitAsync();
                try
                {
                    await next(context);
                }
                catch (BadHttpRequestException e)
                {
                    context.Response.StatusCode = e.StatusCode;
                    await context.Response.WriteAsync(e.Message);
                }
                finally
                {
                    gate.Release();
                }
            });
            var platform = new PlatformRoutes();
            platform.Map(app);
            new CartRoutes().Map(app);
            new CatalogRoutes(platform).Map(app);
            return app;
        }

        /// <summary>The user name of the request's Basic Authorization header, or null for an anonymous caller; passwords are not checked.</summary>
        public static string CurrentUser(HttpContext context)
        {
            var header = context.Request.Headers.Authorization.ToString();
            if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(':')[0];
        }

        /// <summary>A new id.</summary>
        public static string NewId() => Guid.NewGuid().ToString("N");

        /// <summary>The error that answers a request with a status code.</summary>
        public static BadHttpRequestException Error(int statusCode, string message) => new BadHttpRequestException(message, statusCode);
    }
}
