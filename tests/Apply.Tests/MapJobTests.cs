// The map jobs (009) as the Sky applicator reaches them in the app the launcher starts: the route overview from the
// flyout menu with its popups, and blend job 512's map (View map on its overview: field f3, Alex primary, no meeting point).
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AndroidLauncher;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Jobs.ViewModels;
using Apply.Map.Services.Interfaces;
using Apply.Map.ViewModels;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Prism.Ioc;
using Xunit;
using static Apply.Tests.AppTestHelpers;
using static ApplyServer.Store;

namespace Apply.Tests
{
    /// <summary>
    /// Drives the signed-in app through its map screens and checks their view models against the
    /// records the ApplyServer store serves. Each test starts its own launcher from the shared
    /// fixture; the xUnit collection lets these tests share that fixture and keeps them from
    /// running in parallel with other tests in the collection. The route test works from the flyout
    /// menu. The other tests go through OpenMap, which goes from the job list to job 512's overview
    /// and then to its map, and waits until the map view model is initialized. The meeting-point
    /// test writes to the store and clears that write in a finally block, so later tests still find
    /// job 512 without a meeting point.
    /// </summary>
    [Collection("ApplyServer")]
    public class MapJobTests
    {
        /// <summary>
        /// Fixture that xUnit passes to the constructor for the "ApplyServer" collection; it starts
        /// the launchers.
        /// </summary>
        private readonly ApplyServerFixture _server;

        public MapJobTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public async Task TheRouteOverviewFromTheMenuOpensAFieldsJobsThenAJobsDetailInPopups()
        {
            // The launcher is disposed when the test ends, whether it passes or fails.
            using var launcher = await _server.StartSignedInAsync();
            launcher.WaitFor("BlendJobsView");

            // Screen[0] is the root page, and its binding context is the main menu view model;
            // tapping its option command with RouteOverview is the same as picking that menu
            // entry.
            launcher.Tap(((MainMasterDetailViewModel)launcher.Screen[0].BindingContext).OptionSelectedCommand, MasterOption.RouteOverview);

            // Open jobs 501 on field f1, 511 and 531 on field f2, 512 on field f3: one pin a field, "+" for several jobs.
            var overview = launcher.ViewModel<RouteOverviewViewModel>("RouteOverviewView");
            // Pins load asynchronously, so this waits until the "+" pin exists before the counts
            // below are read.
            var several = Until(() => overview.Pins?.FirstOrDefault(p => p.Title == "+"));
            // One polygon per field that has open jobs, which makes three. It is read on the main
            // thread because the UI owns these collections.
            Assert.Equal(3, launcher.OnMain(() => overview.Polygons.Count));
            // Sorting the titles makes the check independent of the order in which pins were
            // added.
            Assert.Equal(new[] { "+", "1", "3" }, launcher.OnMain(() => overview.Pins.Select(p => p.Title).OrderBy(t => t).ToArray()));
            // Raises the pin's click on the main thread, as a tap on the map would.
            launcher.OnMain(() => several.InvokeClicked(several));
            var selection = launcher.ViewModel<JobsSelectionViewModel>("JobsSelectionView");
            // The selection popup lists only the jobs of the tapped field.
            Assert.Equal(new[] { 511, 531 }, selection.Jobs.Select(j => j.UniqueId).OrderBy(id => id));
            launcher.Tap(selection.JobSelectedCommand, selection.Jobs.Single(j => j.UniqueId == 531));
            Assert.Equal(531, launcher.ViewModel<JobDetailViewModel>("JobDetailView").Job.UniqueId);
            // Going back closes the detail popup. The wait below makes sure the overview is on top
            // again before its pins are used.
            launcher.Execute("back");
            launcher.WaitFor("RouteOverviewView");

            // Single fails if more than one pin has the title "1".
            var single = launcher.OnMain(() => overview.Pins.Single(p => p.Title == "1"));
            launcher.OnMain(() => single.InvokeClicked(single));
            Assert.Equal(501, launcher.ViewModel<JobDetailViewModel>("JobDetailView").Job.UniqueId);
        }

        [Fact]
        public async Task TheJobMapShowsItsLayersTheCrewTheCropChemistriesAndTheCurrentLocation()
        {
            using var launcher = await _server.StartSignedInAsync();
            var map = OpenMap(launcher);

            // Before any layer is toggled, the map starts on satellite and has a boundary in WKT.
            Assert.Equal(MapType.Satellite, map.MapType);
            Assert.False(string.IsNullOrEmpty(map.MapBoundary.BoundaryWkt));
            // This compares doubles exactly, so the pin must carry the stored coordinates
            // unchanged.
            Assert.Contains(map.Pins, p => p.Position.Latitude == 39.068 && p.Position.Longitude == 29.292);
            // The meeting point is excluded so that only the crew's draggable pins are counted.
            Assert.Equal(3, map.DraggableMapPins.Count(p => p != map.MeetingPoint));
            // After the boundary, imagery and crop-chemistry commands have run, the map must be on
            // street view, have an empty boundary and have no crew pins.
            launcher.Tap(map.ShowFieldBoundariesCommand, true);
            launcher.Tap(map.ShowImageryCommand, true);
            await launcher.OnMain(() => map.ShowCropChemistriesCommand.ExecuteAsync(true));
            Assert.Equal((MapType.Street, ""), (map.MapType, map.MapBoundary.BoundaryWkt));
            Assert.Empty(map.DraggableMapPins.Where(p => p != map.MeetingPoint));

            // Sets the position that the geolocator plugin reports, so the next command has a
            // known location to centre on.
            CrossGeolocator.SetPosition(new Position { Latitude = 39.2, Longitude = 29.4 });
            // Example: the plugin reports 39.2 / 29.4, so the region's centre must be exactly 39.2
            // / 29.4.
            await launcher.OnMain(() => map.ShowCurrentLocationCommand.ExecuteAsync(null));
            Assert.Equal((39.2, 29.4), (map.MapRegion.Center.Latitude, map.MapRegion.Center.Longitude));
        }

        [Fact]
        public async Task TheMeetingPointIsPlacedMovedAndSavedOrCancelled()
        {
            using var launcher = await _server.StartSignedInAsync();
            var map = OpenMap(launcher);
            // Job 512 starts with no meeting point.
            Assert.Null(map.MeetingPoint);

            // Editing shows the save button, and cancelling throws the new point away so the
            // meeting point is null again.
            await launcher.OnMain(() => map.EditMeetingPointCommand.ExecuteAsync(null));
            Assert.True(map.IsMeetingPointSaveVisible);
            await launcher.OnMain(() => map.CancelMeetingPointCommand.ExecuteAsync(null));
            Assert.Null(map.MeetingPoint);

            await launcher.OnMain(() => map.EditMeetingPointCommand.ExecuteAsync(null));
            // Setting Center directly moves the point, as dragging it would.
            map.MeetingPoint.Center = new Apply.Base.CustomRenderer.Models.MapPoint(39.101, 29.301);
            // The store record is fetched first so the finally block can clear the saved point.
            var assignment = Find("jobAssignments", "jobAssignmentId", "a5500000-0000-4000-8000-000000000512");
            try
            {
                await launcher.OnMain(() => map.SaveMeetingPointCommand.ExecuteAsync(null));
                AppTestHelpers.WaitForToast(Messages.MeetingPointSavedSucessfully);
                Assert.False(map.IsMeetingPointSaveVisible);
                // The save reached the server: the store now holds 39.101 / 29.301.
                Assert.Equal((39.101, 29.301), ((double)assignment["meetingPoint"]["latitude"], (double)assignment["meetingPoint"]["longitude"]));
            }
            finally
            {
                // Clearing the point keeps the null check at the start of this test, and the
                // behaviour of later tests, unchanged.
                assignment["meetingPoint"] = null;
            }
        }

        [Fact]
        public async Task DriftWatchShowsTheSitesAndATappedSitesInfo()
        {
            using var launcher = await _server.StartSignedInAsync();
            var map = OpenMap(launcher);

            await launcher.OnMain(() => map.ShowDriftWatchCommand.ExecuteAsync(false));

            Assert.Equal("Grapes", map.DriftWatchEntities.Single().Crop);
            // Asked for a place two degrees north of the job, the site by the job is not among the areas.
            Assert.Empty((await App().Resolve<IDriftWatchService>().GetAsync(new PositionEntity { Latitude = 41.1, Longitude = 29.2 })).ResponseEntity);
            // The boundary draws the same DriftWatch sites that the view model holds.
            Assert.Equal(map.DriftWatchEntities, map.MapBoundary.DriftWatchEntities);
            var site = map.Pins.Single(p => p.Title == "Grapes");
            launcher.OnMain(() => site.InvokeClicked(site));
            Assert.Equal("Hill Vines", launcher.ViewModel<DriftWatchInfoViewModel>("DriftWatchInfoView").DriftWatch.Contact.Company);
            launcher.Execute("back");
            // After going back from the info popup, the top page is a plain ContentPage again.
            Until(() => launcher.Screen.Last().GetType().Name == "ContentPage");
        }

        /// <summary>
        /// Opens job 512 from the job list and returns its map view model once the map is
        /// initialized.
        /// </summary>
        private static MapViewModel OpenMap(Launcher launcher)
        {
            var jobs = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");
            launcher.Tap(jobs.JobSelectedCommand, Until(() => jobs.Jobs?.FirstOrDefault(j => j.UniqueId == 512)));
            var overview = launcher.ViewModel<BlendJobOverviewViewModel>("BlendJobOverviewView");
            // Waits until the overview has loaded so that View map acts on the loaded job.
            Until(() => !overview.IsBusy);
            launcher.Tap(overview.ViewMapCommand);
            // The map is a flyout page (its layer menu): its detail is on top.
            var map = (MapViewModel)Until(() => launcher.Screen.FirstOrDefault(p => p.GetType().Name == "MapView")).BindingContext;
            // Waiting for IsInitialized makes callers see the loaded pins, boundary and map type.
            Until(() => map.IsInitialized);
            return map;
        }
    }
}
