/*
 * Builds each tab's content view the first time its tab is selected and places it in row 1 of
 * OverviewGrid. Each built view is kept in a field, so selecting the same tab again reuses the
 * view already in the grid instead of adding a new one.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Core.Resources;
using Apply.Jobs.Views.PartialViews;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Apply.Jobs.ViewModels.Interfaces;

namespace Apply.Jobs.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlendJobOverviewView : JobOverviewViewBase
    {
        /// <summary>
        /// Each of these fields stays null until its tab is first selected, then holds the view
        /// that was added to the grid.
        /// </summary>
        private ProductsView _productsView;
        private MessagingView _messagingView;
        private ScrollView _conditionsView;
        public BlendJobOverviewView()
        {
            InitializeComponent();
        }

        private void DrameniaTabStrip_OnSelectedItemChangedEventArgs(object sender, SelectedItemChangedEventArgs e)
        {
            // Without a view model that supplies SelectedTabIndex, nothing is built.
            if (BindingContext is not IJobOverviewViewModel viewModel)
            {
                return;
            }

            // Index 0 and any index above 3 have no case, so nothing is added for them.
            switch (viewModel.SelectedTabIndex)
            {
                case 1:
                    // A non-null field means this view is already in the grid, and returning here
                    // stops a second copy being added.
                    if (_productsView != null)
                    {
                        return;
                    }

                    // Lazy load tab view
                    _productsView = new ProductsView();
                    SetMargin(_productsView);
                    Grid.SetRow(_productsView, 1);
                    OverviewGrid.Children.Add(_productsView);

                    break;
                case 2:

                    if (_messagingView != null)
                    {
                        return;
                    }

                    // Lazy load tab view
                    _messagingView = new MessagingView();
                    SetMargin(_messagingView);
                    Grid.SetRow(_messagingView, 1);
                    OverviewGrid.Children.Add(_messagingView);

                    break;
                case 3:
                    if (_conditionsView != null)
                    {
                        return;
                    }

                    // Lazy load tab view
                    _conditionsView = Device.RuntimePlatform == Device.Android ? new ConditionsAndroidView() : new ConditionsiOSView();
                    SetMargin(_conditionsView);
                    Grid.SetRow(_conditionsView, 1);
                    OverviewGrid.Children.Add(_conditionsView);

                    break;
            }
        }
    }
}
