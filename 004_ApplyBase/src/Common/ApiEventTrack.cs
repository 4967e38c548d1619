using System;
using System.Collections.Generic;
using System.Diagnostics;
using Apply.Base.Services.Interfaces;
using Apply.Core.Enumerations;

namespace Apply.Base.Common
{
    /// <summary>
    /// Tracks one API call: the details added while the call runs are sent as one analytics event,
    /// with the address, verb, user and duration, when the tracker is disposed.
    /// </summary>
    public sealed class ApiEventTrack : IDisposable
    {
        private const string EventName = "ApiCall";
        private readonly IAnalyticsService _analyticsService;
        private readonly Dictionary<string, string> _data = new Dictionary<string, string>();
        private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

        public ApiEventTrack(IAnalyticsService analyticsService, string serviceUrl, HttpRequestType httpRequestType, Guid? userId)
        {
            _analyticsService = analyticsService;
            Add("serviceUrl", serviceUrl);
            Add("requestType", httpRequestType.ToString());
            Add("userId", userId?.ToString());
        }

        /// <summary>
        /// A key added twice keeps the last value.
        /// </summary>
        public void Add(string key, string value) => _data[key] = value;

        public void Dispose()
        {
            Add("durationMs", _stopwatch.ElapsedMilliseconds.ToString());
            _analyticsService?.LogEvent(EventName, _data);
        }
    }
}
