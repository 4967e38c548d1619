// The blend jobs' screens (008) as a user works them in the app the launcher starts, against the fixture's stubs/ApplyServer:
// the list (refresh, reassign, directions, delete) and the overview (start, postpone, complete through review conditions and signature,
// products added through the search and edited, conditions, attachments), for the Sky and the Legacy applicator.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidLauncher;
using Apply.Base.Services.Interfaces;
using Apply.Core.Resources;
using Apply.Jobs.ViewModels;
using Newtonsoft.Json.Linq;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Prism.Ioc;
using Xunit;
using static Apply.Tests.AppTestHelpers;

namespace Apply.Tests
{
    /// <summary>
    /// Shares the fixture's server; tests change its seed records and put them back through Keep,
    /// relying on the collection running them one at a time.
    /// </summary>
    [Collection("ApplyServer")]
    public class BlendJobJobTests
    {
        private readonly ApplyServerFixture _server;

        public BlendJobJobTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public async Task TheSkyListLoadsAndRefreshes()
        {
            using var launcher = await _server.StartSignedInAsync();
            var list = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");
            // Until waits until Jobs, read on the main thread, is not null; loaded keeps that
            // first collection instance for the comparison after the refresh.
            var loaded = Until(() => launcher.OnMain(() => list.Jobs));
            // Sky's seed jobs, sorted here because the list's order is not asserted.
            Assert.Equal(new[] { 501, 511, 512, 531 }, loaded.Select(j => j.UniqueId).OrderBy(x => x));

            launcher.Tap(list.RefreshJobsCommand);

            // The refresh is over once Jobs refers to a new collection instance and IsRefreshing
            // is false; the count stays the same because the server's data did not change.
            Until(() => launcher.OnMain(() => list.Jobs != loaded && !list.IsRefreshing));
            Assert.Equal(loaded.Count, list.Jobs.Count);
        }

        [Fact]
        public async Task SkyHandsAJobToItsSecondaryApplicator()
        {
            // The snapshot is taken before the app changes the record and is put back when the
            // test ends, so later tests see the original primary applicator.
            using var _ = Keep("jobAssignments", "jobAssignmentId", "a5500000-0000-4000-8000-000000000501");
            using var launcher = await _server.StartSignedInAsync();
            var list = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");

            // The tap's parameter is job 501's card, waited for until the list has loaded it.
            launcher.Tap(list.ReassignJobCommand, Until(() => launcher.OnMain(() => list.Jobs?.FirstOrDefault(j => j.UniqueId == 501))));

            AppTestHelpers.WaitForToast(Messages.PrimaryApplicatorReassignedSucessfully);
            // The server's record now names the expected secondary applicator as primary.
            Assert.Equal("aaaaaaaa-0000-4000-8000-000000000002", ApplyServer.Store.Find("jobAssignments", "jobId", "501")["primaryId"].ToString());
        }

        [Fact]
        public async Task SkyNavigatesToAJobsLocation()
        {
            using var launcher = await _server.StartSignedInAsync();
            var list = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");
            var job = Until(() => launcher.OnMain(() => list.Jobs?.FirstOrDefault(j => j.UniqueId == 501)));

            // Queued before the tap so the app's choice prompt is answered with the job-location
            // option.
            UserDialogs.Answers.Enqueue(LabelsAndPlaceHolders.JobLocation);
            launcher.Tap(list.NavigateToLocationCommand, job);

            // WaitForLine returns the first maps line since the app's start: walking directions
            // built from the job location's name and coordinates.
            Assert.Equal($"[ExternalMaps] Walking directions to {job.JobLocation.Name} at {job.JobLocation.Latitude}, {job.JobLocation.Longitude}", WaitForLine("[ExternalMaps]"));
        }

        [Fact]
        public async Task SkyDeletesAJobFromItsList()
        {
            using var _ = Keep("jobAssignments", "jobAssignmentId", "a5500000-0000-4000-8000-000000000531");
            using var launcher = await _server.StartSignedInAsync();
            var list = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");

            launcher.Tap(list.DeleteJobCommand, Until(() => launcher.OnMain(() => list.Jobs?.FirstOrDefault(j => j.UniqueId == 531))));

            AppTestHelpers.WaitForToast(Messages.DeleteSuccess);
            // Deleting on Sky's list clears the assignment's primary applicator on the server.
            Assert.Null((string)ApplyServer.Store.Find("jobAssignments", "jobId", "531")["primaryId"]);
            Until(() => launcher.OnMain(() => list.Jobs.All(j => j.UniqueId != 531)));
        }

        [Fact]
        public async Task SkyAddsAProductSavesTheEditsAndRefreshes()
        {
            using var launcher = await _server.StartSignedInAsync();
            var list = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");
            var overview = OpenBlendJob(launcher, 531);
            // Both values are read in one main-thread call: the line count to compare against
            // later and the list's collection instance to detect its reload.
            var (lines, jobs) = launcher.OnMain(() => (overview.JobDetails.Count, list.Jobs));

            var selected = SearchProduct(launcher, overview.AddProductCommand, "glyphosate");
            launcher.Tap(selected.ShipFromLocationCommand);
            var locations = launcher.ViewModel<ShipFromLocationsViewModel>("ShipFromLocationsView");
            // The grouped locations are flattened to find L2 in whichever group holds it.
            launcher.Tap(locations.LocationSelectedCommand, Until(() => launcher.OnMain(() => locations.ShipFromLocationsGrouped.SelectMany(g => g).FirstOrDefault(l => l.Id == "L2"))));
            launcher.WaitFor("ProductSearchSelectedView");
            launcher.Tap(selected.SetQuantityCommand);
            // Answer types 30 into the quantity dialog's entry and then taps Submit.
            Answer(launcher, LabelsAndPlaceHolders.SubmitText, "30");
            // Waits for the Add button to enable before tapping it.
            Until(() => launcher.OnMain(() => selected.AddProductButtonEnabled));
            launcher.Tap(selected.AddCommand);

            launcher.WaitFor("BlendJobOverviewView");
            var added = Until(() => launcher.OnMain(() => overview.JobDetails.FirstOrDefault(d => d.Product.Id == "GLY-41")));
            // One line more than before, with quantity 30 and ship-from location L2.
            Assert.Equal((lines + 1, 30d, "L2"), (launcher.OnMain(() => overview.JobDetails.Count), added.Quantity, added.ShipFromLocationId));
            // Queued before going back so the app's save-edits question is answered yes.
            UserDialogs.Answers.Enqueue(true); // Save edits
            launcher.OnMain(() => overview.ConfirmGoBackAsync());
            // The list reloads after the save: a new collection instance while it is no longer
            // busy.
            Until(() => launcher.OnMain(() => list.Jobs != jobs && !list.IsBusy));

            // Reopening the job shows the product, so the saved edit reached the server.
            overview = OpenBlendJob(launcher, 531);
            Assert.Contains(launcher.OnMain(() => overview.JobDetails), d => d.Product.Id == "GLY-41");
            // Answers yes to the refresh's confirmation; afterwards the overview shows the
            // original number of lines again.
            UserDialogs.Answers.Enqueue(true);
            launcher.Tap(overview.RefreshCommand);
            Until(() => launcher.OnMain(() => !overview.IsBusy && overview.JobDetails.Count == lines));
        }

        [Fact]
        public async Task SkyEditsAJobsAcresShipFromInventoryAndConditions()
        {
            using var launcher = await _server.StartSignedInAsync();
            var overview = OpenBlendJob(launcher, 531);
            // A recalculation the server refuses (the session expired) leaves the acres as they were.
            var login = App().Resolve<IApplicationContextService>().Login;
            // The acres and the real token are kept so the token can be put back and the acres
            // compared.
            var (acres, token) = (launcher.OnMain(() => overview.AcresApplied), login.Token);
            login.Token = "expired";
            launcher.Tap(overview.AcresAppliedCommand);
            Answer(launcher, LabelsAndPlaceHolders.SubmitText, "40");
            // Waiting for the loading line first ensures the busy check below cannot pass before
            // the recalculation has begun.
            WaitForLine("[UserDialogs] Loading: " + Messages.RecalculatingProducts);
            launcher.WaitUntil(() => !overview.IsBusy, "the recalculation is over");
            // The real token goes back before the next tap so the following requests succeed.
            login.Token = token;
            Assert.Equal(acres, launcher.OnMain(() => overview.AcresApplied));

            launcher.Tap(overview.AcresAppliedCommand);
            Answer(launcher, LabelsAndPlaceHolders.SubmitText, "50");
            var line = Until(() => launcher.OnMain(() => overview.JobDetails.FirstOrDefault(d => d.Quantity == 500))); // 10 gal/acre
            // The selected line is the one the ship-from edit applies to.
            launcher.OnMain(() => overview.SelectedJobDetail = line);
            launcher.Tap(overview.EditShipFromLocationCommand);
            var locations = launcher.ViewModel<ShipFromLocationsViewModel>("ShipFromLocationsView");
            launcher.Tap(locations.LocationSelectedCommand, Until(() => launcher.OnMain(() => locations.ShipFromLocationsGrouped.SelectMany(g => g).FirstOrDefault(l => l.Id == "L1"))));
            launcher.WaitFor("BlendJobOverviewView");
            // The same line object now carries L1.
            Assert.Equal("L1", line.ShipFromLocationId);

            var inventory = launcher.OnMain(() => overview.IsUpdateInventoryDefaultOn);
            // Answers yes to the inventory confirmation, after which the switch must flip.
            UserDialogs.Answers.Enqueue(true);
            launcher.Tap(overview.UpdateInventoryCommand);
            Until(() => launcher.OnMain(() => overview.IsUpdateInventoryDefaultOn != inventory));
            launcher.Tap(overview.ShowStartTemperatureDialogCommand);
            Answer(launcher, LabelsAndPlaceHolders.SubmitText, "68");
            // The typed 68 is shown as "68 °F".
            Until(() => launcher.OnMain(() => overview.StartTemperature == "68 °F"));
        }

        [Fact]
        public async Task LegacyOpensThePostponedJobsConditionsWithItsDirections()
        {
            using var _ = Keep("blendTickets", "ticketNumber", 6001);
            (Field(6001, 602)["startWindDirection"], Field(6001, 602)["endWindDirection"], Field(6001, 602)["applicationDirection"]) = ("N", "SW", "E-W");
            using var launcher = await _server.StartSignedInAsync(Legacy, LegacyPassword);
            // Ticket 6001's field 602 now holds the three directions set just above.
            var overview = OpenBlendJob(launcher, 602);
            var cleared = false;
            // Subscribed on the main thread: cleared becomes true if any change to a Direction
            // property leaves one of the three directions null.
            launcher.OnMain(() => overview.PropertyChanged += (s, e) => cleared |= e.PropertyName.EndsWith("Direction") && (overview.StartWindDirection == null || overview.EndWindDirection == null || overview.ApplicationDirection == null));

            // Taps the tab by its text through the launcher instead of running a view model
            // command.
            launcher.Execute("tap Conditions");

            // Index 3 is the tab reached by tapping Conditions.
            Until(() => launcher.OnMain(() => overview.SelectedTabIndex == 3));
            // The directions were never cleared while the tab opened, and they show the seeded
            // values.
            Assert.Equal((false, "N", "SW", "E-W"), launcher.OnMain(() => (cleared, overview.StartWindDirection, overview.EndWindDirection, overview.ApplicationDirection)));
        }

        [Fact]
        public async Task LegacyDeletesAJobFromItsList()
        {
            using var _ = Keep("blendTickets", "ticketNumber", 6001);
            using var launcher = await _server.StartSignedInAsync(Legacy, LegacyPassword);
            var list = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");

            launcher.Tap(list.DeleteJobCommand, Until(() => launcher.OnMain(() => list.Jobs?.FirstOrDefault(j => j.UniqueId == 602))));

            AppTestHelpers.WaitForToast(Messages.DeleteSuccess);
            // Deleting on Legacy's list clears the ticket field's assigned device, not an
            // assignment record.
            Assert.Null((string)Field(6001, 602)["assignedDeviceGuid"]);
            Until(() => launcher.OnMain(() => list.Jobs.All(j => j.UniqueId != 602)));
        }

        [Fact]
        public async Task LegacyStartsAJobWithoutWeatherAndPostponesIt()
        {
            using var _ = Keep("blendTickets", "ticketNumber", 6001);
            using var launcher = await _server.StartSignedInAsync(Legacy, LegacyPassword);
            var overview = OpenBlendJob(launcher, 601);

            launcher.Tap(overview.StartJobCommand);
            // Picks the start option without weather capture.
            Answer(launcher, ButtonTexts.StartJob);
            // Waits for both the server's new status and the overview being ready, so the postpone
            // tap comes only after the start has fully finished.
            Until(() => Field(6001, 601)["dispatchJobStatus"]?.ToString() == "In Process" && launcher.OnMain(() => overview.IsPostponedEnabled && !overview.IsBusy));
            launcher.Tap(overview.PostponeJobCommand);
            Until(() => Field(6001, 601)["dispatchJobStatus"]?.ToString() == "On Hold");
        }

        [Fact]
        public async Task LegacyStartsAJobCapturingTheWeather()
        {
            using var _ = Keep("blendTickets", "ticketNumber", 6001);
            // The position is set before the app starts, so capturing the conditions can read a
            // location.
            CrossGeolocator.SetPosition(new Position { Latitude = 39.1, Longitude = 29.2, Timestamp = DateTimeOffset.UtcNow });
            using var launcher = await _server.StartSignedInAsync(Legacy, LegacyPassword);
            var overview = OpenBlendJob(launcher, 602);

            launcher.Tap(overview.StartJobCommand);
            Answer(launcher, ButtonTexts.StartJobAndCaptureConditions);

            Until(() => Field(6001, 602)["dispatchJobStatus"]?.ToString() == "In Process");
            // Capturing the conditions filled in the start temperature.
            Assert.False(string.IsNullOrEmpty(launcher.OnMain(() => overview.StartTemperature)));
        }

        [Fact]
        public async Task SkyCompletesAJobInProcessConfirmedOverTheRealTimeConnection()
        {
            using var _ = Keep("blendTickets", "ticketNumber", 5002);
            using var launcher = await _server.StartSignedInAsync();
            var overview = OpenBlendJob(launcher, 511);

            launcher.Tap(overview.CompleteJobCommand);
            Answer(launcher, ButtonTexts.ReviewConditions);
            var review = launcher.ViewModel<ReviewConditionsViewModel>("ReviewConditionsView");
            // Timed from the final tap so the 20 s bound below measures only the completion.
            var started = DateTime.Now;
            launcher.Tap(review.CompleteJobCommand);

            launcher.WaitFor("BlendJobsView");
            Assert.Equal("Completed", Field(5002, 511)["dispatchJobStatus"]?.ToString());
            // The server answers 202 and confirms on the ticket's MQTT topic: the app stops after its first 10 s wait, not polling.
            Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(20));
        }

        [Fact]
        public async Task LegacyCompletesAJobWithASignature()
        {
            using var _ = Keep("blendTickets", "ticketNumber", 6001);
            // Signature capture stays required until this is disposed at the end of the test.
            using var __ = RequireSignature(_server);
            using var launcher = await _server.StartSignedInAsync(Legacy, LegacyPassword);
            var overview = OpenBlendJob(launcher, 601);

            launcher.Tap(overview.StartJobCommand);
            Answer(launcher, ButtonTexts.StartJob);
            // Completing is possible only once the start has gone through.
            Until(() => launcher.OnMain(() => overview.IsCompleteEnabled));
            launcher.Tap(overview.CompleteJobCommand);
            Answer(launcher, ButtonTexts.ReviewConditions);
            launcher.Tap(launcher.ViewModel<ReviewConditionsViewModel>("ReviewConditionsView").CompleteJobCommand);
            // A three-byte array is passed as the signature's image.
            launcher.Tap(launcher.ViewModel<SignatureCaptureViewModel>("SignatureCaptureView").SubmitSignatureCommand, new byte[] { 1, 2, 3 });

            Until(() => Field(6001, 601)["dispatchJobStatus"]?.ToString() == "Completed");
            launcher.WaitFor("BlendJobsView");
        }

        [Fact]
        public async Task LegacyDownloadsAJobsAttachmentFromTheMessagesTab()
        {
            using var launcher = await _server.StartSignedInAsync(Legacy, LegacyPassword);
            var overview = OpenBlendJob(launcher, 601);
            var download = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Download", "field-notes.txt");
            // A file left from an earlier run is deleted so the wait below cannot pass on it.
            if (File.Exists(download)) File.Delete(download);

            // The attachments are listed once the messaging tab has been selected.
            launcher.Tap(overview.MessagingTabSelectedCommand);
            launcher.Tap(overview.AttachmentSelectedCommand, Until(() => launcher.OnMain(() => overview.Attachments.SingleOrDefault(a => a.FileName == "field-notes.txt"))));

            // Waits until the file is written with the attachment's text.
            Until(() => File.Exists(download) && File.ReadAllText(download) == "East Pivot: tower 3 is slow, keep 30 ft from the creek.");
        }

        // --- shared steps ---

        /// <summary>Taps the job's card on the loaded list: its overview, loaded.</summary>
        private static BlendJobOverviewViewModel OpenBlendJob(Launcher launcher, int uniqueId)
        {
            var list = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");
            launcher.Tap(list.JobSelectedCommand, Until(() => launcher.OnMain(() => list.Jobs?.FirstOrDefault(j => j.UniqueId == uniqueId))));
            var overview = launcher.ViewModel<BlendJobOverviewViewModel>("BlendJobOverviewView");
            // Waits for the loading to end with the signed-in user known as the job's primary
            // applicator.
            Until(() => launcher.OnMain(() => !overview.IsBusy && overview.IsPrimaryApplicator));
            return overview;
        }

        /// <summary>Taps Add product, searches for the text and opens the first product found.</summary>
        public static ProductSearchSelectedViewModel SearchProduct(Launcher launcher, System.Windows.Input.ICommand addProduct, string text)
        {
            launcher.Tap(addProduct);
            // The search page is the phone layout, matching the Phone idiom the tests run under.
            var search = launcher.ViewModel<ProductSearchViewModel>("ProductSearchPhoneView");
            launcher.OnMain(() => search.SearchText = text);
            launcher.Tap(search.SearchCommand);
            var product = Until(() => launcher.OnMain(() => search.Products.FirstOrDefault()));
            // The product must be selected before ProductSelectedCommand runs.
            launcher.OnMain(() => search.SelectedProduct = product);
            launcher.Tap(search.ProductSelectedCommand);
            return launcher.ViewModel<ProductSearchSelectedViewModel>("ProductSearchSelectedView");
        }

        /// <summary>
        /// Returns the server's live JSON object, so writes to it change what the server answers;
        /// First throws if the ticket has no field with that id.
        /// </summary>
        public static JObject Field(int ticketNumber, int uniqueId) =>
            (JObject)ApplyServer.Store.Find("blendTickets", "ticketNumber", ticketNumber)["blendFields"].First(f => (int)f["uniqueId"] == uniqueId);

        /// <summary>The job defaults' Capture signature switched on until the test ends.</summary>
        public static IDisposable RequireSignature(ApplyServerFixture server)
        {
            var context = server.Resolve<IApplicationContextService>();
            void Set(bool required)
            {
                // The changed setting is assigned back through the context's setter, not only
                // changed on the object read.
                var setting = context.UserSetting;
                setting.IsCaptureSignatureRequired = required;
                context.UserSetting = setting;
            }
            Set(true);
            // Disposing switches the requirement off again.
            return new Restore(() => Set(false));
        }

        /// <summary>Puts the server's record back as it was when the test ends.</summary>
        public static IDisposable Keep(string table, string key, object value)
        {
            // DeepClone keeps a copy the test's changes cannot reach; on dispose the record found
            // then is replaced in place by that copy.
            var kept = ApplyServer.Store.Find(table, key, value).DeepClone();
            return new Restore(() => ApplyServer.Store.Find(table, key, value).Replace(kept));
        }

        private sealed class Restore : IDisposable
        {
            private readonly Action _restore;

            public Restore(Action restore) => _restore = restore;

            /// <summary>
            /// Each Dispose runs the restoring action once.
            /// </summary>
            public void Dispose() => _restore();
        }

        /// <summary>Taps the button or row with that text on the app's open native dialog (typing the entry first), waited for.</summary>
        public static void Answer(Launcher launcher, string text, string entry = null) => Until(() => launcher.OnMain(() =>
        {
            // Goes through the alert dialogs on screen from the last one in the list backwards.
            foreach (var dialog in Dialog.Showing.OfType<AlertDialog>().Reverse())
            {
                // The first text entry anywhere in the dialog's view tree is filled in before any
                // button is tapped.
                if (entry != null && Views(dialog.View).OfType<EditText>().FirstOrDefault() is { } editText)
                {
                    editText.Text = entry;
                }
                // -1, -2 and -3 are Android's positive, negative and neutral button ids; GetButton
                // gives null for a button the dialog lacks, hence b?.Text.
                if (new[] { -1, -2, -3 }.Select(dialog.GetButton).FirstOrDefault(b => b?.Text == text) is { } button)
                {
                    // PerformClick returns true only when a click listener ran, and Until stops on
                    // true.
                    return button.PerformClick();
                }
                // Otherwise it looks for a row in the dialog's list or in any list inside its view
                // whose text views show the text.
                foreach (var rows in Views(dialog.ListView).Concat(Views(dialog.View)).OfType<ListView>())
                {
                    for (var i = 0; i < rows.ChildCount; i++)
                    {
                        if (Views(rows.GetChildAt(i)).OfType<TextView>().Any(t => t.Text == text))
                        {
                            // The row's position also serves as its id.
                            return rows.PerformItemClick(rows.GetChildAt(i), i, i);
                        }
                    }
                }
            }
            // False makes Until try again every 100 ms for up to 30 s, so a dialog that opens
            // later is still answered.
            return false;
        }));

        /// <summary>
        /// Lists the view and then all its descendants depth first; a null view gives nothing, so a
        /// dialog with no list or content view is simply skipped.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<View> Views(View view) => view == null
            ? Enumerable.Empty<View>()
            : new[] { view }.Concat(view is ViewGroup group ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Views(group.GetChildAt(i))) : Enumerable.Empty<View>());
    }
}
