/*
 * Drives the chat services and view models directly, without the launched app, against the shared
 * ApplyServer fixture, each test first signing in as the Sky applicator. The constructor registers
 * the chat module in the fixture's Unity container on first use and builds a DisplayService over a
 * proxy that only records toasts, while TestNavigation records every path navigated to.
 * SelectSenderAsync initializes a fresh sender-selection view model per call, and TalkAsync opens
 * a thread with a chosen dispatcher so later selections see that participant. TestPush lets a test
 * raise an opened notification with any payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Apply.Base.Services;
using Apply.Base.Services.Interfaces;
using Apply.Chat;
using Apply.Chat.Base.ApiWrappers;
using Apply.Chat.Base.ApiWrappers.Interfaces;
using Apply.Chat.Services;
using Apply.Chat.Services.Interfaces;
using Apply.Chat.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Plugin.FirebasePushNotification;
using Prism.Unity;
using Unity;
using Xunit;

namespace Apply.Tests
{
    /// <summary>
    /// The chat rules (005) against stubs/ApplyServer, as the Sky applicator of its seed (Sam; Dana is the company's
    /// dispatch user; Alex is another applicator); tickets 7001-7003 have no chat thread in the seed.
    /// </summary>
    [Collection("ApplyServer")]
    public class ChatTests
    {
        private static readonly Guid Dana = Guid.Parse("33333333-3333-4333-8333-333333333333");
        private static readonly Guid Alex = Guid.Parse("11111111-1111-4111-8111-222222222222");
        private readonly ApplyServerFixture _server;
        private readonly TestNavigation _navigation = new TestNavigation();
        private readonly List<string> _toasts = new List<string>();
        private readonly IDisplayService _display;

        /// <summary>
        /// xUnit builds a new instance for each test, but the container belongs to the shared
        /// fixture, so registration is guarded to run once; the wrapper is added only if the module
        /// did not register it.
        /// </summary>
        public ChatTests(ApplyServerFixture server)
        {
            _server = server;
            var unity = server.Resolve<IUnityContainer>();
            if (!unity.IsRegistered<IChatThreadService>())
            {
                new ChatModule().RegisterTypes(new UnityContainerExtension(unity));
                if (!unity.IsRegistered<IChatThreadBaseWrapper>())
                {
                    unity.RegisterSingleton<IChatThreadBaseWrapper, ChatThreadBaseWrapper>();
                }
            }
            // DispatchProxy.Create returns the proxy typed as IUserDialogs; the cast through
            // object reaches the ToastRecorder instance so it can be handed this test's list.
            var dialogs = DispatchProxy.Create<IUserDialogs, ToastRecorder>();
            ((ToastRecorder)(object)dialogs).Toasts = _toasts;
            _display = new DisplayService(dialogs, null, null, server.Device);
        }

        /// <summary>
        /// The field id comes from the ticket number: Job(7001) gives a Guid whose first part is
        /// 7001 (0x00001b59) and whose other parts are zero, so each ticket maps to its own
        /// repeatable field.
        /// </summary>
        private static BlendJobBaseEntity Job(int ticketNumber) =>
            new BlendJobBaseEntity { TicketNumber = ticketNumber, UniqueId = ticketNumber, FieldUUID = new Guid(ticketNumber, 0, 0, new byte[8]) };

        private async Task<MessageSenderSelectionViewModel> SelectSenderAsync(BlendJobBaseEntity job)
        {
            var viewModel = new MessageSenderSelectionViewModel(_display, _server.Resolve<ILoggingService>(), _server.Resolve<IApplicationContextService>(),
                _navigation, _server.Resolve<IChatThreadService>(), null, new TestAnalytics());
            await viewModel.InitializeAsync(job);
            return viewModel;
        }

        /// <summary>
        /// Opens a thread on the job with the given dispatcher and sends "hello" into it, asserting
        /// a successful status; that dispatcher then counts among the job's thread participants.
        /// </summary>
        private async Task TalkAsync(BlendJobBaseEntity job, Guid dispatcher)
        {
            var service = _server.Resolve<IChatMessageService>();
            var thread = await service.CreateThreadAsync(job, new UserEntityBase { Id = dispatcher, Name = "dispatcher" });
            Assert.True((await service.SendAsync(thread.ResponseEntity.Id, "hello", null)).ApiResponseEntity.IsSuccessStatusCode);
        }

        [Fact]
        public async Task DispatchersAreTheThreadParticipantsExceptOneselfElseTheDispatchUsersAndOneGoesStraightToTheThread()
        {
            await _server.LoginAsync("sky@applyserver.test", "sky-pass");
            var job = Job(7001);

            // With no thread on 7001, the list falls back to the company's dispatch users, only
            // Dana, and a single choice navigates straight to the thread.
            var viewModel = await SelectSenderAsync(job);
            Assert.Equal(new[] { Dana }, viewModel.Dispatchers.Select(x => x.Id));
            Assert.Equal(new[] { "MessageThreadView" }, _navigation.Paths);

            await TalkAsync(job, Alex);
            // Once a thread with Alex exists, the participants other than the signed-in user
            // replace the dispatch users, so Dana drops out.
            Assert.Equal(new[] { Alex }, (await SelectSenderAsync(job)).Dispatchers.Select(x => x.Id));

            await TalkAsync(job, Dana);
            // Cleared because the previous selection also had a single dispatcher and may have
            // navigated.
            _navigation.Paths.Clear();
            viewModel = await SelectSenderAsync(job);
            Assert.Equal(new[] { Alex, Dana }, viewModel.Dispatchers.Select(x => x.Id));
            Assert.Empty(_navigation.Paths);
        }

        [Fact]
        public async Task NoDispatcherGivesTheToast()
        {
            await _server.LoginAsync("sky@applyserver.test", "sky-pass");
            // A company id that no dispatch user belongs to, on a ticket with no thread, leaves no
            // dispatcher at all.
            _server.Resolve<IApplicationContextService>().User.CompanyId = Guid.NewGuid();

            var viewModel = await SelectSenderAsync(Job(7002));

            Assert.Empty(viewModel.Dispatchers);
            Assert.Empty(_navigation.Paths);
            Assert.Contains(Messages.NoDispatchersAvailabe, _toasts);
        }

        [Fact]
        public async Task ThePushHandlerRefusesAPayloadThatLacksAKey()
        {
            await _server.LoginAsync("sky@applyserver.test", "sky-pass");
            var job = Job(7003);
            var context = _server.Resolve<IBlendJobContext>();
            var jobs = context.BlendJobs;
            // The handler looks the pushed job up in the context, so only that ticket is left
            // there; the original list is restored at the end.
            context.BlendJobs = new List<SolroRiaJobEntity>
            {
                new SolroRiaJobEntity { TicketNumber = job.TicketNumber, UniqueId = job.UniqueId, FieldUUID = job.FieldUUID }
            };
            var push = new TestPush();
            // The instance is not kept: the test relies on what the constructor attaches to push's
            // OnNotificationOpened.
            _ = new ChatNotificationHandler(push, _server.Resolve<IApplicationContextService>(), _navigation, _server.Resolve<ILoggingService>(),
                _server.Device, _display, context, _server.Resolve<IChatThreadService>());
            var payload = new Dictionary<string, object>
            {
                ["TicketNumber"] = "7003", ["FieldUuid"] = job.FieldUUID.ToString(), ["source"] = "chatmessage", ["Dispatcher"] = Dana.ToString(),
                ["Applicator"] = "11111111-1111-4111-8111-111111111111", ["module"] = "Dispatch", ["MessageThreadId"] = Guid.NewGuid().ToString(),
                ["MessageId"] = Guid.NewGuid().ToString(), ["ApplicationId"] = "apply"
            };

            // A payload without MessageId must be ignored; two seconds with no navigation stand
            // for that.
            push.Open(payload.Where(x => x.Key != "MessageId").ToDictionary(x => x.Key, x => x.Value));
            await Task.Delay(2000);
            Assert.Empty(_navigation.Paths);

            push.Open(payload);
            // Polls up to 50 times at 100 ms, about five seconds, for the full payload to
            // navigate.
            for (var i = 0; i < 50 && _navigation.Paths.Count == 0; i++)
            {
                await Task.Delay(100);
            }
            context.BlendJobs = jobs;
            Assert.Equal(new[] { "app:///MainMasterDetailView/NavigationPage/BlendJobsView/BlendJobOverviewView/MessageSenderSelectionView/MessageThreadView" }, _navigation.Paths);
        }
    }

    /// <summary>The Acr.UserDialogs calls a DisplayService makes: toasts are kept, the rest does nothing.</summary>
    public class ToastRecorder : DispatchProxy
    {
        public List<string> Toasts;

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            if (targetMethod.Name == nameof(IUserDialogs.Toast))
            {
                // Only the Toast overload that takes a ToastConfig is handled; its Message is what
                // the assertions compare.
                Toasts.Add(((ToastConfig)args[0]).Message);
            }
            return null;
        }
    }

    /// <summary>A push plugin of the test's own: Open raises the opened notification.</summary>
    public class TestPush : IFirebasePushNotification
    {
        public event EventHandler<FirebasePushNotificationTokenEventArgs> OnTokenRefresh { add { } remove { } }

        public event EventHandler<FirebasePushNotificationResponseEventArgs> OnNotificationOpened;

        public string Token => null;

        public void RegisterForPushNotifications()
        {
        }

        public void ClearAllNotifications()
        {
        }

        public void Open(IDictionary<string, object> data) => OnNotificationOpened?.Invoke(this, new FirebasePushNotificationResponseEventArgs(data));
    }
}
