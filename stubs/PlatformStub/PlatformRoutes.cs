// A stand-in for the platform module: profiles and notifications live in memory.
namespace BrariZo.Storefront.PlatformStub
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BrariZo.Storefront.AutoRestClients.PlatformModuleApi.Models;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Routing;
    using static StubServer;

    /// <summary>
    /// The api/platform routes, and the notifications that other modules add.
    /// </summary>
    public class PlatformRoutes
    {
        /// <summary>
        /// Keeps each signed-in user's profile settings and push notifications in memory, keyed by
        /// the Basic user name. Searches list a user's notifications newest first, and NewCount
        /// counts the unread ones before paging. An anonymous caller reads an empty profile and an
        /// empty list, and the list Of gives it is never stored.
        /// </summary>
        private readonly Dictionary<string, IDictionary<string, string>> settings = new Dictionary<string, IDictionary<string, string>>();

        private readonly Dictionary<string, List<PushNotification>> notifications = new Dictionary<string, List<PushNotification>>();

        /// <summary>Maps the routes.</summary>
        public void Map(IEndpointRouteBuilder app)
        {
            app.MapGet("api/platform/profiles/currentuser", (HttpContext context) =>
            {
                var user = CurrentUser(context);
                return user == null ? new UserProfile() : new UserProfile { Id = user, Settings = settings.GetValueOrDefault(user) ?? new Dictionary<string, string>() };
            });
            app.MapPost("api/platform/profiles/currentuser", (UserProfile userProfile, HttpContext context) =>
            {
                settings[CurrentUser(context) ?? throw Error(401, "Sign in to update a profile.")] = userProfile.Settings ?? new Dictionary<string, string>();
            });
            app.MapPost("api/platform/pushnotifications", (PushNotificationSearchCriteria criteria, HttpContext context) => Search(CurrentUser(context), criteria));
            app.MapPost("api/platform/pushnotifications/markallasread", (HttpContext context) =>
            {
                var user = CurrentUser(context);
                foreach (var notification in Of(user))
                {
                    notification.IsNew = false;
                }
                return Search(user, new PushNotificationSearchCriteria());
            });
        }

        /// <summary>Adds a new notification for a user; an anonymous caller gets none.</summary>
        public void Notify(string user, string id, string notifyType, string title)
        {
            if (user != null)
            {
                Of(user).Add(new PushNotification { Id = id, Creator = user, NotifyType = notifyType, Title = title, IsNew = true, Created = DateTime.UtcNow });
            }
        }

        private List<PushNotification> Of(string user)
        {
            if (user == null)
            {
                return new List<PushNotification>();
            }
            return notifications.TryGetValue(user, out var list) ? list : notifications[user] = new List<PushNotification>();
        }

        private PushNotificationSearchResult Search(string user, PushNotificationSearchCriteria criteria)
        {
            var all = Of(user);
            var found = Enumerable.Reverse(all).Where(n => criteria.OnlyNew != true || n.IsNew == true).ToList();
            return new PushNotificationSearchResult
            {
                TotalCount = found.Count,
                NewCount = all.Count(n => n.IsNew == true),
                NotifyEvents = found.Skip(criteria.Skip ?? 0).Take(criteria.Take ?? int.MaxValue).ToList(),
            };
        }
    }
}
