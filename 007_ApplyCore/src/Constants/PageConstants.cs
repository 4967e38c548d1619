/*
 * Holds page names used for navigation, plus two URI fragments for building navigation paths.
 * Every page constant comes from nameof, so its value equals its member name: MapView is
 * "MapView". Renaming a member therefore silently changes the page key it produces.
 */
namespace Apply.Core.Constants
{
    public static class PageConstants
    {
        /// <summary>
        /// Prefix that marks a navigation path as absolute rather than relative to the current
        /// page.
        /// </summary>
        public const string PrismAbsolutePrefix = "app://";
        /// <summary>
        /// Relative segment that steps back one page. Repeating it, as in "../../", steps back
        /// further, and a page name can follow it.
        /// </summary>
        public const string Back = @"../";

        public const string LoginView = nameof(LoginView);
        public const string JobsView = nameof(JobsView);
        public const string NavigationPage = nameof(NavigationPage);
        public const string SecretDoorView = nameof(SecretDoorView);
        public const string BlendJobOverviewView = nameof(BlendJobOverviewView);
        public const string DeliveryJobOverviewView = nameof(DeliveryJobOverviewView);
        public const string SettingsView = nameof(SettingsView);
        public const string CustomizeConditionsView = nameof(CustomizeConditionsView);
        public const string ShipFromLocationsView = nameof(ShipFromLocationsView);
        public const string MapView = nameof(MapView);
        public const string ReviewConditionsView = nameof(ReviewConditionsView);
        public const string ProductSearchView = nameof(ProductSearchView);
        public const string SignatureCaptureView = nameof(SignatureCaptureView);
        public const string JobDefaultsView = nameof(JobDefaultsView);
        public const string ConditionsView = nameof(ConditionsView);
        /// <summary>
        /// CustomNavigationPage and NavigationPage are distinct strings, so a path naming one never
        /// matches the other.
        /// </summary>
        public const string CustomNavigationPage = nameof(CustomNavigationPage);
        public const string BlendJobsView = nameof(BlendJobsView);
        public const string DeliveryJobsView = nameof(DeliveryJobsView);
        public const string MainMasterDetailView = nameof(MainMasterDetailView);
        public const string ProductSearchSelectedView = nameof(ProductSearchSelectedView);
        public const string MessageSenderSelectionView = nameof(MessageSenderSelectionView);
        public const string MessageThreadView = nameof(MessageThreadView);
        public const string ApplicatorVehicleSelectionView = nameof(ApplicatorVehicleSelectionView);
        public const string ApplicatorVehicleView = nameof(ApplicatorVehicleView);
        public const string ApplicatorDetailsView = nameof(ApplicatorDetailsView);
        public const string DriftWatchInfoView = nameof(DriftWatchInfoView);
        public const string RouteOverviewView = nameof(RouteOverviewView);
        public const string JobDetailView = nameof(JobDetailView);
        public const string JobsSelectionView = nameof(JobsSelectionView);
    }
}
