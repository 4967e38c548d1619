// The Android head's (002) renderers on the pages the jobs show, in the app the launcher starts: each element of an
// exported type gets its renderer on the device stand-in (Platform.GetRenderer), which sets up its native control.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Gms.Maps;
using Android.Widget;
using Apply.Base.CustomRenderer;
using Apply.Base.CustomRenderer.Models;
using Apply.Droid.CustomRenderers;
using Apply.Jobs.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using static Apply.Tests.AppTestHelpers;
using static Apply.Tests.PlatformJobTests;
using Platform = Xamarin.Forms.Platform.Android.Platform;

namespace Apply.Tests
{
    /// <summary>
    /// Checks that the Android custom renderers set up their native controls on the pages that jobs
    /// show, in the signed-in app. Renderer&lt;T&gt; is the shared lookup: it waits until some
    /// visual descendant of a page has a platform renderer of type T. The tests then inspect or
    /// drive that renderer's native control. Pages are reached through OpenByPush, taken from
    /// PlatformJobTests, or by tapping a job in the list.
    /// </summary>
    [Collection("ApplyServer")]
    public class RendererJobTests
    {
        private readonly ApplyServerFixture _server;

        public RendererJobTests(ApplyServerFixture server) => _server = server;

        /// <summary>
        /// Walks every descendant of the element, asks the platform for each visual element's
        /// renderer and returns the first one of type T. Renderers appear after layout, so Until
        /// polls for them. When several renderers match, the first in descendant order wins.
        /// </summary>
        internal static T Renderer<T>(Element page) where T : class =>
            Until(() => ((IElementController)page).Descendants().OfType<VisualElement>().Select(Platform.GetRenderer).OfType<T>().FirstOrDefault());

        [Fact]
        public async Task TheMapRendererPutsTheJobsPinsBoundaryAndClusterItemOnTheMap()
        {
            using var launcher = await _server.StartSignedInAsync();
            var page = OpenByPush(launcher, 5001, Field501);

            // The renderer's native control wraps a Google map, and its Map holds the markers and
            // polygons actually drawn.
            var map = Renderer<FormsMapRenderer>(page).Control.Map;

            // Markers and polygons are added asynchronously, so the test polls. The counts are
            // lower bounds, not exact numbers.
            Until(() => launcher.OnMain(() => map.Markers.Any(m => m.Title == "South gate") && map.Markers.Count >= 2 && map.Polygons.Count >= 1));
        }

        [Fact]
        public async Task TheTabStripTakesTheTabsAndItsTapShowsTheConditionsWithTheirPickersDatesAndEntries()
        {
            using var launcher = await _server.StartSignedInAsync();
            var page = OpenByPush(launcher, 5001, Field501);
            var overview = (BlendJobOverviewViewModel)page.BindingContext;
            // The TabHost is looked up by resource id inside the strip's native control.
            var tabs = Renderer<DrameniaTabStripRenderer>(page).Control.FindViewById<TabHost>(Apply.Droid.Resource.Id.tabHost);

            // The strip creates one native tab for each view model tab.
            Assert.Equal(overview.Tabs.Count, launcher.OnMain(() => tabs.TabWidget.TabCount));
            // Setting the native tab must update the view model's selected index.
            launcher.OnMain(() => tabs.CurrentTab = 3);

            Assert.Equal(3, overview.SelectedTabIndex);
            // A new list of the same tabs keeps the selection, and a badge follows the new item, not the old one.
            var items = overview.Tabs.Select(t => new DrameniaTabItem { Text = t.Text }).ToList();
            // Replaces the items with new ones that have the same texts, then gives the new third
            // item a badge of 7 and the old one a badge of 5. The badge must show 7, and the
            // selection must stay at 3.
            launcher.OnMain(() => { Renderer<DrameniaTabStripRenderer>(page).Element.ItemsSource = items; items[2].BadgeCount = 7; overview.Tabs[2].BadgeCount = 5; });
            var badge = launcher.OnMain(() => tabs.TabWidget.GetChildTabViewAt(2).FindViewById<TextView>(Apply.Droid.Resource.Id.textViewBadge));
            Assert.Equal((3, "7"), launcher.OnMain(() => (overview.SelectedTabIndex, badge.Text)));
            var picker = Renderer<DrameniaPickerRenderer>(page);
            var entry = Renderer<DrameniaTextEntryRenderer>(page);
            // The picker's title and the entry's placeholder each become the native hint.
            Assert.Equal(picker.Element.Title, picker.Control.Hint);
            Assert.Equal(entry.Element.Placeholder, entry.Control.Hint);
            var applied = Renderer<DrameniaDatePickerRenderer>(page);
            // Setting the element's date must reach the view model's DateApplied and the native
            // text, which is formatted with the element's Format.
            launcher.OnMain(() => applied.Element.Date = new DateTime(2026, 12, 14));
            Assert.Equal((new DateTime(2026, 12, 14), new DateTime(2026, 12, 14).ToString(applied.Element.Format)), launcher.OnMain(() => (overview.DateApplied, applied.Control.Text)));
        }

        [Fact]
        public async Task TheNavigationPagesToolbarButtonGoesBackFromAJobAndOpensTheMenuOnTheList()
        {
            using var launcher = await _server.StartSignedInAsync();
            var list = (BlendJobsViewModel)launcher.Screen.Last().BindingContext;
            launcher.Tap(list.JobSelectedCommand, Until(() => launcher.OnMain(() => list.Jobs?.FirstOrDefault(j => j.UniqueId == 501))));
            launcher.WaitFor("BlendJobOverviewView");
            // The toolbar is the first child of the navigation page renderer. The as cast yields
            // null if it is not one.
            var toolbar = Renderer<NavigationPageRendererEx>(launcher.Screen[0]).GetChildAt(0) as AndroidX.AppCompat.Widget.Toolbar;

            // On a job the navigation button goes back; on the list the same button opens the
            // flyout menu.
            launcher.OnMain(() => toolbar.PerformNavigationClick());
            launcher.WaitFor("BlendJobsView");
            launcher.OnMain(() => toolbar.PerformNavigationClick());

            Assert.True(launcher.OnMain(() => ((FlyoutPage)launcher.Screen[0]).IsPresented));
        }

        [Fact]
        public async Task TheFlyoutTableGetsARowPerCellWithoutLongClicks()
        {
            using var launcher = await _server.StartSignedInAsync();

            var table = Renderer<CustomTableViewRenderer>(launcher.Screen[0]);

            // Long clicks are turned off, and the adapter has one row for each cell, summed over
            // every section.
            Assert.False(table.Control.LongClickable);
            Assert.Equal(((TableView)table.Element).Root.Sum(s => s.Count), launcher.OnMain(() => table.Control.Adapter.Count));
        }
    }
}
