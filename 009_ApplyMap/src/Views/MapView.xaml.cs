/*
 * Hosts the map in a master-detail page and asks its view model to reload the location when a size
 * change switches between portrait and landscape.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Core.Enumerations;
using Apply.Map.ViewModels.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Map.Views
{
    /// <summary>
    /// This class defines the map view class.
    /// </summary>
    [ ExcludeFromCodeCoverage ]
    [ XamlCompilation( XamlCompilationOptions.Compile ) ]
    public partial class MapView : MasterDetailPage
    {
        private DeviceOrientation _deviceOrientation;

        public MapView() => InitializeComponent();

        protected override void OnSizeAllocated( double width, double height )
        {
            base.OnSizeAllocated( width, height );

            // Equal sides count as portrait, so 400 by 400 gives Portrait.
            var orientation = width > height ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;

            // Resizes that keep the same orientation end here without reloading.
            if ( orientation == this._deviceOrientation )
            {
                return;
            }

            this._deviceOrientation = orientation;

            // Without an IMapViewModel binding context, the new orientation is still stored but
            // nothing reloads.
            if ( this.BindingContext is IMapViewModel viewModel )
            {
                viewModel.LoadLocation();
            }
        }
    }
}
