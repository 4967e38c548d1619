/*
 * Lets the user choose which dispatcher to chat with about a job, then navigates to the message
 * thread for that job and dispatcher. Navigation supplies the job under the "Job" key, and
 * Initialize hands it to InitializeAsync, which stores it and loads the job's dispatchers. With
 * exactly one dispatcher the choice is skipped and the thread opens at once. With several, they
 * are shown in Dispatchers and picking one runs the selection command; with none, a warning toast
 * appears. Every selection reads the stored job, so InitializeAsync has to run before the command.
 */
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Chat.Services.Interfaces;
using Apply.Chat.ViewModels.Interfaces;
using Apply.Core;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Prism.Modularity;
using Prism.Navigation;
using System;
using System.Threading.Tasks;

namespace Apply.Chat.ViewModels
{
    public class MessageSenderSelectionViewModel : BaseViewModel, IMessageSenderSelectionViewModel
    {
        #region Private Fields

        private readonly ILoggingService _loggingService;
        private readonly IDisplayService _displayService;
        private readonly IChatThreadService _chatThreadService;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Set by InitializeAsync and read by the selection handler for the busy text and the
        /// navigation parameters.
        /// </summary>
        private IBlendJobBaseEntity _job;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Collection
        /// </summary>
        public ObservableCollectionFast<UserEntityBase> Dispatchers { get; } = new ObservableCollectionFast<UserEntityBase>();

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="displayService"></param>
        /// <param name="loggingService"></param>
        /// <param name="applicationContextService"></param>
        public MessageSenderSelectionViewModel(
            IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            INavigationService navigationService,
            IChatThreadService chatThreadService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _displayService = displayService;
            _loggingService = loggingService;
            _navigationService = navigationService;
            _chatThreadService = chatThreadService;

            DispatcherSelectedCommand = new AsyncRelayCommand<UserEntityBase>(DispatcherSelectedCommandHandler);
        }

        #endregion Constructors

        #region TaskCommand Command Handlers

        /// <summary>
        /// Handler for the <see cref="DispatcherSelectedCommand"/>
        /// </summary>
        /// <param name="dispatcher"></param>
        /// <returns></returns>
        private async Task DispatcherSelectedCommandHandler(UserEntityBase dispatcher)
        {
            //If we're busy then exit
            if (IsBusy || dispatcher == null) return;

            try
            {
                // The busy text reuses the thread page's title format, filled with the job's
                // ticket number and the dispatcher's name.
                BeginBusy(string.Format(Messages.LoadingMessages, string.Format(PageTitles.MessageThread, _job.TicketNumber, dispatcher.Name)));

                // These keys must match the ones MessageThreadViewModel.Initialize reads, or the
                // thread page returns without loading anything.
                var navigationParameters = new NavigationParameters
                {
                    { "MessageThread.Job", _job },
                    { "Dispatcher", dispatcher }
                };

                await _navigationService.SafeNavigateAsync("MessageThreadView", navigationParameters);
                return;
            }
            catch (Exception ex)
            {
                // Navigation errors are logged and shown as a toast, and the finally block clears
                // the busy state on every path.
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage());
            }
            finally
            {
                EndBusy();
            }
        }

        #endregion TaskCommand Command Handlers

        #region Public Properties

        /// <summary>
        /// Command for when a dispatcher is selected
        /// </summary>
        public AsyncRelayCommand<UserEntityBase> DispatcherSelectedCommand { get; }

        #endregion Public Properties

        #region Public Helper Methods

        /// <summary>
        /// Initializes the view model using the job
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        public async Task InitializeAsync(IBlendJobBaseEntity job)
        {
            try
            {
                // Stored first so that the selection handler, including the direct call below, can
                // read it.
                _job = job;

                BeginBusy(Messages.LoadingDispatchers);

                //Get the associated dispatchers
                var associatedParticipantsResponse = await _chatThreadService.GetDispatchersAsync(_job);
                // An invalid response stops here, and the finally block still ends the busy state.
                if (!IsServiceResponseValid(associatedParticipantsResponse)) return;

                // Example: one dispatcher fills the list and opens its thread directly; three only
                // fill the list for the user to choose from; zero show the warning toast.
                if (associatedParticipantsResponse.ResponseEntity.Count == 1)
                {
                    //If there is only one dispatcher, navigate to the thread
                    Dispatchers.Reset(associatedParticipantsResponse.ResponseEntity);

                    // Busy must end before the handler call, because the handler returns at once
                    // while IsBusy is true; the finally block below then calls EndBusy a second
                    // time.
                    EndBusy();

                    await DispatcherSelectedCommandHandler(associatedParticipantsResponse.ResponseEntity[0]);
                }
                else if (associatedParticipantsResponse.ResponseEntity.Count > 0)
                {
                    Dispatchers.Reset(associatedParticipantsResponse.ResponseEntity);
                }
                else
                {
                    //Show some user feedback if there are no dispatchers
                    _displayService.ShowToastMessage(Messages.NoDispatchersAvailabe, NotificationType.Warning);
                }
                return;
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage());
            }
            finally
            {
                EndBusy();
            }
        }

        #endregion Public Helper Methods

        #region Public Override Methods

        /// <summary>
        /// Initialization override
        /// </summary>
        /// <param name="parameters"></param>
        public override async void Initialize(INavigationParameters parameters)
        {
            // Without a job parameter nothing is loaded. Initialize is async void, so navigation
            // does not wait for loading, and InitializeAsync handles its own errors.
            if (parameters.ContainsKey("Job") && parameters.TryGetValue<IBlendJobBaseEntity>("Job", out var job))
            {
                await InitializeAsync(job);
            }
        }

        #endregion Public Override Methods
    }
}
