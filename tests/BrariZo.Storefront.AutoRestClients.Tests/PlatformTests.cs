/*
 * xUnit tests that drive the generated platform and catalog REST clients against the in-process
 * server from StubFixture, checking that profiles are kept per signed-in user, that an anonymous
 * caller gets an empty profile and a 401 on update, and that catalog CSV imports raise push
 * notifications for their user until marked read. Each client is built from the fixture's BaseUri
 * plus credentials from StubFixture.User, or null for no credentials.
 */
namespace BrariZo.Storefront.AutoRestClients.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using BrariZo.Storefront.AutoRestClients.CatalogModuleApi;
    using BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models;
    using BrariZo.Storefront.AutoRestClients.PlatformModuleApi;
    using BrariZo.Storefront.AutoRestClients.PlatformModuleApi.Models;
    using Microsoft.Rest;
    using Xunit;

    /// <summary>
    /// Joins the "stub" collection, so xUnit injects the one shared StubFixture and does not run
    /// these tests in parallel with others in that collection.
    /// </summary>
    [Collection("stub")]
    public class PlatformTests
    {
        private readonly StubFixture stub;

        public PlatformTests(StubFixture stub)
        {
            this.stub = stub;
        }

        [Fact]
        public async Task AProfileUpdatedByAUserIsWhatThatUserGets()
        {
            using (var carol = new PlatformModuleApiClient(stub.BaseUri, StubFixture.User("carol")))
            using (var dave = new PlatformModuleApiClient(stub.BaseUri, StubFixture.User("dave")))
            {
                // Only carol writes a setting, so any settings dave sees would show that profiles
                // leak between user names.
                await carol.Profiles.UpdateCurrentUserProfileAsync(new UserProfile { Settings = new Dictionary<string, string> { ["theme"] = "dark" } });

                var profile = carol.Profiles.GetCurrentUserProfile();
                Assert.Equal("carol", profile.Id);
                Assert.Equal("dark", profile.Settings["theme"]);
                // Dave's empty settings confirm the profile is chosen by the authenticated user
                // name.
                Assert.Empty(dave.Profiles.GetCurrentUserProfile().Settings);
            }
        }

        [Fact]
        public void TheAnonymousProfileIsEmptyAndCantBeUpdated()
        {
            // Null credentials mean requests carry no Basic auth header.
            using (var anonymous = new PlatformModuleApiClient(stub.BaseUri, null))
            {
                var profile = anonymous.Profiles.GetCurrentUserProfile();
                Assert.Null(profile.Id);
                Assert.Null(profile.Settings);
                // The generated client turns the non-success reply into HttpOperationException,
                // whose Response holds the status code checked next.
                var error = Assert.Throws<HttpOperationException>(() => anonymous.Profiles.UpdateCurrentUserProfile(new UserProfile()));
                Assert.Equal(HttpStatusCode.Unauthorized, error.Response.StatusCode);
            }
        }

        [Fact]
        public void AnImportNotifiesItsUserUntilMarkedAsRead()
        {
            using (var catalogs = new CatalogModuleApiClient(stub.BaseUri, StubFixture.User("erin")))
            using (var platform = new PlatformModuleApiClient(stub.BaseUri, StubFixture.User("erin")))
            {
                var catalogId = catalogs.CatalogModuleCatalogs.Create(new Catalog { Name = "Hats" }).Id;
                var file = CatalogTests.WriteCsv("Code,Name", "h1,Cap");
                catalogs.CatalogModuleExportImport.DoImport(new CsvImportInfo { CatalogId = catalogId, FileUrl = file });
                // Importing the same file twice should yield two notifications; only the second
                // import's result is kept.
                var import = catalogs.CatalogModuleExportImport.DoImport(new CsvImportInfo { CatalogId = catalogId, FileUrl = file });

                var found = platform.PushNotificationOperations.Search(new PushNotificationSearchCriteria { OnlyNew = true });
                Assert.Equal(2, found.NewCount);
                // The first event matching the second import means search results are expected
                // newest first.
                Assert.Equal(import.Id, found.NotifyEvents.First().Id);
                Assert.All(found.NotifyEvents, n => Assert.Equal("erin", n.Creator));

                // MarkAllAsRead returns the remaining new count, which should drop from 2 to 0.
                Assert.Equal(0, platform.PushNotificationOperations.MarkAllAsRead().NewCount);
                Assert.Empty(platform.PushNotificationOperations.Search(new PushNotificationSearchCriteria { OnlyNew = true }).NotifyEvents);
                // Without OnlyNew the search still counts both notifications after they were
                // marked read.
                Assert.Equal(2, platform.PushNotificationOperations.Search(new PushNotificationSearchCriteria()).TotalCount);
            }
        }
    }
}
