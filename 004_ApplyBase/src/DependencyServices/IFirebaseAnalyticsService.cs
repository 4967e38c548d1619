/*
 * Sets out an analytics contract: an async app instance id, screen, user id and user properties,
 * clearing stored data, and named events with optional string parameters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Apply.Base.DependencyServices
{
    public interface IFirebaseAnalyticsService
    {
        Task<string> GetAppInstanceIdAsync();

        void SetCurrentScreen(string screenName, string className);

        void SetUserProperty(string name, string value);

        void ResetAnalyticsData();

        void SetUserId(string userId);

        void LogEvent(string name, IDictionary<string, string> parameters = null);
    }
}
