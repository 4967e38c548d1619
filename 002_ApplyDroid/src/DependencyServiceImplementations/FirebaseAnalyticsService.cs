/*
 * Forwards analytics calls to the Firebase Analytics SDK for Android. The SDK instance is created
 * lazily on first use from the application context, with collection switched on, and each method
 * then delegates to it. String dictionaries are converted to Android bundles for event parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Apply.Base.DependencyServices;
using Firebase.Analytics;
using Plugin.CurrentActivity;
using FirebaseAnalytics = Firebase.Analytics.FirebaseAnalytics;
using Android.Runtime;
using System.Runtime.ConstrainedExecution;
using Android.Gms.Tasks;
using Android.Gms.Extensions;

namespace Apply.Droid.DependencyServiceImplementations
{
    public class FirebaseAnalyticsService : IFirebaseAnalyticsService
    {
        private readonly Lazy<FirebaseAnalytics> _firebaseAnalytics = new Lazy<FirebaseAnalytics>(() =>
        {
            var instance = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.AppContext);
            instance.SetAnalyticsCollectionEnabled(true);
            return instance;
        });

        private FirebaseAnalytics Instance => _firebaseAnalytics.Value;

        private static Bundle GetBundle(IDictionary<string, string> parameters)
        {
            // Null or empty parameters yield a null bundle, so the event is logged with no
            // parameters rather than an empty bundle.
            if (parameters == null || parameters.Count <= 0)
            {
                return null;
            }

            var bundle = new Bundle();

            foreach (var (key, value) in parameters)
            {
                // Each pair is stored as a string entry, so every parameter value reaches Firebase
                // as a string.
                bundle.PutString(key, value);
            }

            return bundle;
        }

        public async Task<string> GetAppInstanceIdAsync()
        {
            var task = Instance.GetAppInstanceId();
            var result = await task;
            
            // The Java result is turned into its string form; a null result gives null.
            return result?.ToString();
        }

        public void SetCurrentScreen(string screenName, string className)
        {
            // The screen is attributed to whichever activity is current at the time of the call.
            Instance.SetCurrentScreen(CrossCurrentActivity.Current.Activity, screenName, className);
        }

        public void SetUserProperty(string name, string value)
        {
            Instance.SetUserProperty(name, value);
        }

        public void ResetAnalyticsData()
        {
            Instance.ResetAnalyticsData();
        }

        public void SetUserId(string userId)
        {
            Instance.SetUserId(userId);
        }

        public void LogEvent(string name, IDictionary<string, string> parameters = null)
        {
            Instance.LogEvent(name, GetBundle(parameters));
        }
    }
}
