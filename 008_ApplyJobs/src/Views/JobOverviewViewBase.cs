using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer;
using Apply.Base.Helpers;
using Apply.Jobs.ViewModels.Interfaces;
using Xamarin.Forms;

namespace Apply.Jobs.Views
{
    [ExcludeFromCodeCoverage]
    public abstract class JobOverviewViewBase : ConfirmationView
    {
        private double _width;
        private double _height;

        protected static void SetMargin(View view)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // This change is needed because Xamarin ListView has a bug on Android, with the header being too big
                view.Margin = new Thickness(view.Margin.Left, view.Margin.Top + -2, view.Margin.Right, view.Margin.Bottom + -2);
            }
        }
        
        protected override bool OnBackButtonPressed()
        {
            // First we check if the back should be handled by the parent (if the view model does not need to stop it) 
            if (!(BindingContext is IJobOverviewViewModel viewModel))
            {
                return base.OnBackButtonPressed();
            }

            // Then we ask the user if he really wants to stop the appliance 
            Device.BeginInvokeOnMainThread(async () => await viewModel.ConfirmGoBackAsync());
            // Returning true tells Xamarin.Forms the back press is handled, so the page stays put.
            // Leaving only happens if ConfirmGoBackAsync navigates after the user confirms.
            return true;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            // The base call runs first, so layout proceeds even when the view model is not told.
            base.OnSizeAllocated(width, height);

            // Layout can call this many times with the same size. Comparing against the last
            // stored size means the view model is told only when the width or height actually
            // changes.
            if (NumericHelper.AreEqual(_width, width) && NumericHelper.AreEqual(_height, height))
            {
                return;
            }

            _width = width;
            _height = height;

            if (BindingContext is IJobOverviewViewModel viewModel)
            {
                Device.BeginInvokeOnMainThread(() => viewModel.OnSizeAllocated());
            }
        }
    }
}
