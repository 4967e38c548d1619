// The Android head's (002) renderers on the pages the jobs show, in the app the launcher starts: each element of an
// exported type gets its renderer on the device stand-in (Platform.GetRenderer), which sets up its native control.
using System.Linq;
using System.Threading.Tasks;
using Android.Gms.Maps;
using Android.Widget;
using Apply.Base.CustomRenderer;
using Apply.Droid.CustomRenderers;
using Apply.Jobs.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using static Apply.Tests.PlatformJobTests;
using Platform = Xamarin.Forms.Platform.Android.Platform;

namespace Apply.Tests
{
    [Collection("ApplyServer")]
    public class RendererJobTests
    {
        private readonly ApplyServerFixture _server;

        public RendererJobTests(ApplyServerFixture server) => _server = server;

        private static T Renderer<T>(Element page) where T : class =>
            Until(() => ((IElementController)page).Descendants().OfType<VisualElement>().Select(Platform.GetRenderer).OfType<T>().FirstOrDefault());

        [Fact]
        public async Task TheMapRendererPutsTheJobsPinsBoundaryAndClusterItemOnTheMap()
        {
            using var launcher = await StartSkyAsync(_server);
            var page = OpenByPush(launcher, 5001, Field501);

            var map = Renderer<FormsMapRenderer>(page).Control.Map;

            Until(() => launcher.OnMain(() => map.Markers.Any(m => m.Title == "South gate") && map.Markers.Count >= 2 && map.Polygons.Count >= 1));
        }

        [Fact]
        public async Task TheTabStripTakesTheTabsAndItsTapShowsTheConditionsWithTheirPickersAndEntries()
        {
            using var launcher = await StartSkyAsync(_server);
            var page = OpenByPush(launcher, 5001, Field501);
            var overview = (BlendJobOverviewViewModel)page.BindingContext;
            var tabs = Renderer<DrameniaTabStripRenderer>(page).Control.FindViewById<TabHost>(Apply.Droid.Resource.Id.tabHost);

            Assert.Equal(overview.Tabs.Count, launcher.OnMain(() => tabs.TabWidget.TabCount));
            launcher.OnMain(() => tabs.CurrentTab = 3);

            Assert.Equal(3, overview.SelectedTabIndex);
            var picker = Renderer<DrameniaPickerRenderer>(page);
            var entry = Renderer<DrameniaTextEntryRenderer>(page);
            Assert.Equal(picker.Element.Title, picker.Control.Hint);
            Assert.Equal(entry.Element.Placeholder, entry.Control.Hint);
        }

        [Fact]
        public async Task TheFlyoutTableGetsARowPerCellWithoutLongClicks()
        {
            using var launcher = await StartSkyAsync(_server);

            var table = Renderer<CustomTableViewRenderer>(launcher.Screen[0]);

            Assert.False(table.Control.LongClickable);
            Assert.Equal(((TableView)table.Element).Root.Sum(s => s.Count), launcher.OnMain(() => table.Control.Adapter.Count));
        }
    }
}
