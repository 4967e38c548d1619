// The delivery jobs' screens (008) as a user works them in the app the launcher starts, against the fixture's
// stubs/ApplyServer: the list reached from the menu and the overview, as the Sky applicator (tickets 7001 Ready, 7002 In Process).
using System;
using System.Linq;
using System.Threading.Tasks;
using AndroidLauncher;
using Apply.Base.ViewModels;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Resources;
using Apply.Jobs.ViewModels;
using Xunit;
using static Apply.Tests.AppTestHelpers;
using static Apply.Tests.BlendJobJobTests;

namespace Apply.Tests
{
    /// <summary>
    /// Shares the fixture with the other "ApplyServer" test classes and runs serially with them,
    /// since all of them change one store.
    /// </summary>
    [Collection("ApplyServer")]
    public class DeliveryJobJobTests
    {
        private readonly ApplyServerFixture _server;

        public DeliveryJobJobTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public async Task TheListLoadsAndDeletesAJob()
        {
            // Keep is given the ticket this test changes, by the number field of deliveryTickets;
            // being declared first, it is disposed last, after the launcher.
            using var _ = Keep("deliveryTickets", "number", 7001);
            using var launcher = await StartAsync();
            var list = OpenDeliveryJobs(launcher);
            // Jobs is read on the main thread and polled until loaded; the numbers are sorted so
            // the list's own order does not matter.
            Assert.Equal(new[] { 7001, 7002 }, Until(() => launcher.OnMain(() => list.Jobs)).Select(j => j.TicketNumber).OrderBy(x => x));

            // Deleting is checked on the server: the ticket still exists, but its
            // assignedDispatchDeviceGuid becomes null, and the list then drops it.
            launcher.Tap(list.DeleteJobCommand, launcher.OnMain(() => list.Jobs.Single(j => j.TicketNumber == 7001)));

            WaitForToast(Messages.DeleteSuccess);
            Assert.Null((string)Ticket(7001)["assignedDispatchDeviceGuid"]);
            Until(() => launcher.OnMain(() => list.Jobs.All(j => j.TicketNumber != 7001)));
        }

        [Fact]
        public async Task AReadyJobTakesASearchedProductAndStartingLocksItInProcess()
        {
            using var _ = Keep("deliveryTickets", "number", 7001);
            using var launcher = await StartAsync();
            var overview = OpenDeliveryJob(launcher, 7001);

            // The searched product gets its quantity through a prompt answered with 12, and Add
            // stays disabled until that quantity is applied, hence the wait.
            var selected = SearchProduct(launcher, overview.AddProductCommand, "Glyphosate");
            launcher.Tap(selected.SetQuantityCommand);
            Answer(launcher, LabelsAndPlaceHolders.SubmitText, "12");
            Until(() => launcher.OnMain(() => selected.AddProductButtonEnabled));
            launcher.Tap(selected.AddCommand);

            launcher.WaitFor("DeliveryJobOverviewView");
            var line = (DeliveryLineItemModel)launcher.OnMain(() => overview.JobDetails.Single(d => d.Product?.Id == "GLY-41")).ParentLineItem;
            Assert.Equal((2, 12d, "L1"), (line.LineItem, line.Quantity, line.ShipFromLocationId));
            launcher.Tap(overview.StartJobCommand);

            // Starting a Ready job sets it In Process and locks it in the store; the status is
            // polled because the request completes after the tap.
            Until(() => Ticket(7001)["jobStatus"]?.ToString() == "In Process");
            Assert.True((bool)Ticket(7001)["isLocked"]);
        }

        [Fact]
        public async Task CompletingWithoutTheSignatureSetting()
        {
            using var _ = Keep("deliveryTickets", "number", 7002);
            using var launcher = await StartAsync();
            var overview = OpenDeliveryJob(launcher, 7002);

            // Without the signature setting, completing goes straight back to the list with no
            // signature page.
            launcher.Tap(overview.CompleteJobCommand);

            launcher.WaitFor("DeliveryJobsView");
            Assert.Equal("Completed", Ticket(7002)["jobStatus"]?.ToString());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task CompletingWithTheSignatureSettingSignedOrSkipped(bool signed)
        {
            using var _ = Keep("deliveryTickets", "number", 7002);
            using var __ = RequireSignature(_server);
            using var launcher = await StartAsync();
            var overview = OpenDeliveryJob(launcher, 7002);

            launcher.Tap(overview.CompleteJobCommand);
            var signature = launcher.ViewModel<SignatureCaptureViewModel>("SignatureCaptureView");
            // The same bytes are passed either way; only submitting stores them, as base64 ("AQID"
            // for 1, 2, 3), while skipping leaves the signature null and still completes.
            launcher.Tap(signed ? signature.SubmitSignatureCommand : signature.SkipSignatureCommand, new byte[] { 1, 2, 3 });

            Until(() => Ticket(7002)["jobStatus"]?.ToString() == "Completed");
            Assert.Equal(signed ? Convert.ToBase64String(new byte[] { 1, 2, 3 }) : null, (string)Ticket(7002)["signature"]);
            launcher.WaitFor("DeliveryJobsView");
        }

        /// <summary>
        /// Reads the ticket from the live store on each call.
        /// </summary>
        private static Newtonsoft.Json.Linq.JObject Ticket(int number) => ApplyServer.Store.Find("deliveryTickets", "number", number);

        /// <summary>The Sky applicator's app, on its home page with the blend jobs loaded.</summary>
        private async Task<Launcher> StartAsync()
        {
            var launcher = await _server.StartSignedInAsync();
            var blendJobs = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");
            Until(() => launcher.OnMain(() => blendJobs.Jobs != null && !blendJobs.IsBusy));
            return launcher;
        }

        /// <summary>The menu's Delivery jobs: the list.</summary>
        private DeliveryJobsViewModel OpenDeliveryJobs(Launcher launcher)
        {
            // Screen[0] is the root page, whose binding context is the menu view model.
            var menu = (MainMasterDetailViewModel)launcher.Screen[0].BindingContext;
            launcher.Tap(menu.OptionSelectedCommand, MasterOption.DeliveryJobs);
            return launcher.ViewModel<DeliveryJobsViewModel>("DeliveryJobsView");
        }

        private DeliveryJobOverviewViewModel OpenDeliveryJob(Launcher launcher, int number)
        {
            var list = OpenDeliveryJobs(launcher);
            launcher.Tap(list.JobSelectedCommand, Until(() => launcher.OnMain(() => list.Jobs?.FirstOrDefault(j => j.TicketNumber == number))));
            var overview = launcher.ViewModel<DeliveryJobOverviewViewModel>("DeliveryJobOverviewView");
            // Waiting for Start or Complete to become enabled makes sure the job's state is known
            // before a test taps them.
            Until(() => launcher.OnMain(() => !overview.IsBusy && (overview.IsStartEnabled || overview.IsCompleteEnabled)));
            return overview;
        }
    }
}
