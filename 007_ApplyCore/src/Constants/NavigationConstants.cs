/*
 * Groups navigation parameter keys by the pair of pages they pass between, with one nested class
 * per route such as JobsToDeliveryJobOverview. A value only arrives if the sender and the receiver
 * use the same string. Most groups reuse the plain key "Job", so a value stored under one group's
 * Job constant can be read through any other group's Job constant. MessageThread.Job is the
 * exception.
 */
namespace Apply.Core.Constants
{
    public static class NavigationConstants
    {

        /// <summary>
        /// Both product-search routes carry the same three key strings, so a parameter set built
        /// for one route also matches the other.
        /// </summary>
        public static class BlendJobOverviewToProductSearch
        {
            public const string Job = "Job";
            public const string JobType = "JobType";
            public const string ReturnProductCommand = "ReturnProductCommand";
        }

        public static class BlendJobOverviewToReviewConditions
        {
            public const string Job = "Job";
        }

        public static class DeliveryJobOverviewToProductSearch
        {
            public const string Job = "Job";
            public const string JobType = "JobType";
            public const string ReturnProductCommand = "ReturnProductCommand";
        }

        public static class DeliveryJobOverviewToSignatureCapture
        {
            public const string Job = "Job";
        }

        public static class JobOverviewToMapView
        {
            public const string Job = "Job";
            public const string Title = "Title";
        }

        public static class JobOverviewToShipFromLocations
        {
            public const string Product = "Product";
            public const string UpdateShipFromLocationCommand = "UpdateShipFromLocationCommand";
            public const string Title = "Title";
        }

        public static class JobsToBlendJobOverview
        {
            public const string Job = "Job";
            public const string Title = "Title";
        }

        public static class JobsToDeliveryJobOverview
        {
            public const string Job = "Job";
            public const string Title = "Title";
        }

        public static class MapView
        {
            public const string DriftWatch = "DriftWatch";
        }

        public static class MessageSenderSelection
        {
            public const string Job = "Job";
        }

        public static class MessageThread
        {
            /// <summary>
            /// Unlike the other Job keys, this value is "MessageThread.Job", so it never collides
            /// with a plain "Job" entry in the same parameters.
            /// </summary>
            public const string Job = "MessageThread.Job";
            public const string Dispatcher = nameof(Dispatcher);
        }

        /// <summary>
        /// Key is "NavigationMode" and New is "New". Both come from nameof, so renaming either
        /// member changes the string.
        /// </summary>
        public static class NavigationMode
        {
            public const string New = nameof(New);
            public const string Key = nameof(NavigationMode);
        }

        /// <summary>
        /// This group has six keys, more than any other, including commands handed to the selected
        /// product page.
        /// </summary>
        public static class ProductSearchToSelectedProductPage
        {
            public const string JobType = "JobType";
            public const string ReturnProductCommand = "ReturnProductCommand";
            public const string SelectedProduct = "SelectedProduct";
            public const string AllProducts = "AllProducts";
            public const string Job = "Job";
            public const string GoBackCommand = "GoBackCommand";
        }

        public static class ProductSearchToShipFromLocations
        {
            public const string Product = "Product";
            public const string LocationSelectedCommand = "LocationSelectedCommand";
            public const string Title = "Title";
        }
    
        public static class ReviewConditionsToSignatureCapture
        {
            public const string Job = "Job";
        }

        public static class RouteOverviewView
        {
            public const string Jobs = "Jobs";
            /// <summary>
            /// nameof yields "Job", the same string as the literal Job keys in the other groups.
            /// </summary>
            public const string Job = nameof(Job);
        }

        public static class SettingsPage
        {
            public const string DefaultDetail = nameof(DefaultDetail);
        }
    }
}
