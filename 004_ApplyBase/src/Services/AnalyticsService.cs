/*
 * Forwards screen, user and event tracking to several analytics back ends. The public
 * SetCurrentScreen asks the page utility for the current page's title and type, then passes a
 * screen name to both Firebase and IAlnozaService. SetUser reads the signed-in user and login from
 * the application context and pushes them to both services. LogEvent sends one named event to
 * Firebase and App Center.
 */
using Apply.Base.DependencyServices;
using Apply.Base.Services.Interfaces;
using System.Collections.Generic;
using Xamarin.Forms;
using Microsoft.AppCenter.Analytics;

namespace Apply.Base.Services
{
    public class AnalyticsService : IAnalyticsService
    {
        private readonly IApplicationContextService _applicationContextService;
        private readonly IFirebaseAnalyticsService _firebaseAnalyticsService;
        private readonly IPageUtilityService _pageUtilityService;
        private readonly IAlnozaService _alnozaService;

        public AnalyticsService(
            IFirebaseAnalyticsService firebaseAnalyticsService,
            IApplicationContextService applicationContextService,
            IPageUtilityService pageUtilityService,
            IAlnozaService alnozaService)
        {
            _firebaseAnalyticsService = firebaseAnalyticsService;
            _applicationContextService = applicationContextService;
            _pageUtilityService = pageUtilityService;
            _alnozaService = alnozaService;
        }

        private void SetCurrentScreen(string screenName, string className)
        {
            // A blank screen name is dropped, so neither back end receives an empty screen.
            if (string.IsNullOrWhiteSpace(screenName))
            {
                return;
            }
           
            _firebaseAnalyticsService.SetCurrentScreen(screenName, className);
            _alnozaService.SetCurrentPage(screenName);
        }

        public void SetUser()
        {
            // SetUserDetails needs both the user and the login, so if either is null nothing is
            // sent to any back end.
            if (_applicationContextService.User == null ||
                _applicationContextService.Login == null)
            {
                return;
            }
           
            _alnozaService.SetUserDetails(_applicationContextService.User, _applicationContextService.Login);
            _firebaseAnalyticsService.SetUserId(_applicationContextService.User.Id.ToString());
        }
        public void LogEvent(string name, IDictionary<string, string> additionalData)
        {
            // Blank event names are ignored before either back end is called.
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }
           
            _firebaseAnalyticsService.LogEvent(name, additionalData);
            Analytics.TrackEvent(name, additionalData);
        }

        public void SetCurrentScreen()
        {
            var (title, pageType) = _pageUtilityService.GetCurrentPage();

            // Without a page type there is no class name to report, so nothing is recorded.
            if (pageType == null)
            {
                return;
            }

            var className = pageType.Name;

            // The page title is the preferred screen name, with the type name as the fallback. For
            // example, a page with an empty title and type LoginView is reported as LoginView for
            // both arguments.
            SetCurrentScreen(string.IsNullOrWhiteSpace(title) ? className : title, className);
        }
    }
}
