/*
 * Switches this grid between landscape and portrait copies of its job detail and blend information
 * panels. On each size allocation it works out the orientation from width and height, and it
 * resets the four visibility flags only when that orientation differs from the last stored one.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Core.Enumerations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsView : Grid
    {
        /// <summary>
        /// Holds the last applied orientation. It starts at the enum's default value, so a first
        /// allocation matching that value changes nothing and the XAML's own visibility stays.
        /// </summary>
        DeviceOrientation _deviceOrientation;

        public ProductsView()
        {
            InitializeComponent();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Equal sides count as portrait, so 400 by 400 gives Portrait.
            var deviceOrientation = (width > height) ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;

            if (deviceOrientation != _deviceOrientation)
            {
                _deviceOrientation = deviceOrientation;
                SetLayoutConstraintsForTheOrientation();
            }
        }

        /// <summary>
        /// Shows one pair of panels and hides the other pair, so only one layout is visible at a
        /// time.
        /// </summary>
        void SetLayoutConstraintsForTheOrientation()
        {
            if (_deviceOrientation == DeviceOrientation.Landscape)
            {
                SelectedJobDetailLandscape.IsVisible = true;
                BlendInformationLandscape.IsVisible = true;
                SelectedJobDetailPortrait.IsVisible = false;
                BlendInformationPortrait.IsVisible = false;
            }
            else
            {
                BlendInformationPortrait.IsVisible = true;
                SelectedJobDetailPortrait.IsVisible = true;
                SelectedJobDetailLandscape.IsVisible = false;
                BlendInformationLandscape.IsVisible = false;
            }
        }
    }
}
