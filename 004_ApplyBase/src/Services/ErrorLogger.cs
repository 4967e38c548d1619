/*
 * Sends each error to two places: the App Center log under the tag "ErrorLogger", and App Center
 * Crashes as a tracked error with the optional string properties attached.
 */
namespace Apply.Base.Services
{
    using Apply.Base.Services.Interfaces;
    using Microsoft.AppCenter;
    using Microsoft.AppCenter.Crashes;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    [ExcludeFromCodeCoverage]
    public class ErrorLogger : IErrorLogger
    {
        public void Log(string message, Exception exception, IDictionary<string, string> parameters = null)
        {
            AppCenterLog.Error(nameof(ErrorLogger), message, exception);
            Crashes.TrackError(exception, parameters);
        }
    }
}
