// Stand-in for Plugin.CurrentActivity (not served here): CrossCurrentActivity.Current (Init, Activity, AppContext), written
// from the Android head's callers. The application and activity are typed object until an Android stand-in exists.
namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        object Activity { get; set; }

        object AppContext { get; }

        void Init(object application);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityHolder();
    }

    /// <summary>Init keeps the application as the app context; the activity is set by whoever starts one.</summary>
    internal class CurrentActivityHolder : ICurrentActivity
    {
        public object Activity { get; set; }

        public object AppContext { get; private set; }

        public void Init(object application)
        {
            AppContext = application;
        }
    }
}
