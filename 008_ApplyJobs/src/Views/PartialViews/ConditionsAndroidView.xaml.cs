/*
 * Builds a scrollable conditions view: once the XAML is loaded, one generated view is placed first
 * in ConditionsLayout and another is appended last, and a size handler shrinks grids that render
 * much taller than their visible children need.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    /// <summary>
    /// Partial view for conditions in Android
    /// </summary>
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("Minor Code Smell", "S4487:Unread \"private\" fields should be removed", Justification = "Parameters used when return is null")]
    public partial class ConditionsAndroidView : ScrollView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ConditionsAndroidView()
        {
            // Must run first so that ConditionsLayout exists before children are added to it.
            InitializeComponent();
            // The start-of-job block goes first and the end-of-job block last.
            ConditionsLayout.Children.Insert(0, (View)new ConditionsTemplate(this).LoadDataTemplate());
            ConditionsLayout.Children.Add((View)LoadDataTemplate());
        }

        private void Grid_OnSizeChanged(object sender, EventArgs e)
        {
            if (!(sender is Grid grid))
                return;

            // Estimates 60 units per child row, with integer division; 6 visible children over 2
            // columns give 180.
            var calculatedHeight = grid.Children.Count(x => x.IsVisible) * 60 / grid.ColumnDefinitions.Count;
            // Shrinks only when the surplus exceeds 100, so with an estimate of 180 a 300-high
            // grid is cut but a 250-high one is kept.
            if (grid.Height - calculatedHeight > 100)
            {
                grid.HeightRequest = calculatedHeight;
                grid.ForceLayout();
            }
        }
    }
}
