// Stand-in for Plugin.CurrentActivity (not served here): CrossCurrentActivity.Current (Init, Activity, AppContext), written
// from the Android head's callers, on the Android stand-in: Init follows the application's activities as they are
// created and resumed.
namespace Plugin.CurrentActivity
{
    using Android.App;
    using Android.Content;
    using Android.OS;

    public interface ICurrentActivity
    {
        Activity Activity { get; set; }

        Context AppContext { get; }

        void Init(Application application);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityHolder();
    }

    /// <summary>Init keeps the application as the app context and takes each activity created or resumed as the current one.</summary>
    internal class CurrentActivityHolder : Java.Lang.Object, ICurrentActivity, Application.IActivityLifecycleCallbacks
    {
        public Activity Activity { get; set; }

        public Context AppContext { get; private set; }

        public void Init(Application application)
        {
            AppContext = application;
            application.RegisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Activity = activity;

        public void OnActivityResumed(Activity activity) => Activity = activity;

        public void OnActivityPaused(Activity activity)
        {
        }
    }
}
