/*
 * Builds the delivery job overview tabs lazily. When the tab strip's selection changes, the
 * selected index is read from the view model in the BindingContext. The first time tab 1 or tab 2
 * is chosen, the products or messaging partial view is created, given a margin and added to row 1
 * of OverviewGrid.
 */
using Apply.Jobs.ViewModels.Interfaces;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryJobOverviewView : JobOverviewViewBase
    {
        /// <summary>
        /// Stays null until tab 1 is first selected, then is kept so it is added only once.
        /// </summary>
        private Jobs.Views.PartialViews.ProductsView _productsView;
        private Jobs.Views.PartialViews.MessagingView _messagingView;

        public DeliveryJobOverviewView()
        {
            InitializeComponent();
        }

        private void DrameniaTabStrip_OnSelectedItemChangedEventArgs(object sender, SelectedItemChangedEventArgs e)
        {
            // Tab changes are ignored unless the BindingContext is an IJobOverviewViewModel.
            if (!(BindingContext is IJobOverviewViewModel vm))
            {
                return;
            }

            // The index comes from the view model, not from the event arguments.
            switch (vm.SelectedTabIndex)
            {
                case 1:
                    // Returning here keeps a second copy out of the grid.
                    if (_productsView != null) return;
                    _productsView = new Jobs.Views.PartialViews.ProductsView();
                    SetMargin(_productsView);
                    Grid.SetRow(_productsView, 1);
                    OverviewGrid.Children.Add(_productsView);
                    break;
                case 2:
                    if (_messagingView != null) return;
                    _messagingView = new Jobs.Views.PartialViews.MessagingView();
                    SetMargin(_messagingView);
                    Grid.SetRow(_messagingView, 1);
                    OverviewGrid.Children.Add(_messagingView);
                    break;
            }
        }
    }
}
