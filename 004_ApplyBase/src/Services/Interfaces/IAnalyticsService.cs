/*
 * Analytics contract: set user, set current screen, log named events with string key-value data.
 */
using System.Collections.Generic;

namespace Apply.Base.Services.Interfaces
{
    public interface IAnalyticsService
    {
        void SetUser();
        void LogEvent(string name, IDictionary<string, string> additionalData);
        void SetCurrentScreen();
    }
}
