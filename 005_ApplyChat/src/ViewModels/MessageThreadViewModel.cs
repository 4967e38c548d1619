/*
 * Runs one chat thread between the current user and one dispatcher about a job. It loads or
 * creates the thread, shows its messages, collects pending attachments, sends messages and
 * downloads the attachments of tapped messages. Initialize reads the job and dispatcher from
 * navigation, subscribes to ChatMessages changes and calls InitializeAsync, which fixes the thread
 * id and the user's own participant. Every command is gated on that thread id, so nothing can be
 * sent or attached until a thread exists. Each reset of ChatMessages, after loading or after a
 * send, reports the newest unread incoming message as read, and Destroy removes that subscription.
 */
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Chat.Services.Interfaces;
using Apply.Chat.ViewModels.Interfaces;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Prism.Modularity;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;

namespace Apply.Chat.ViewModels
{
    public class MessageThreadViewModel : BaseViewModel, IMessageThreadViewModel, IDestructible
    {
        #region Private Fields

        private readonly IChatMessageService _chatMessageService;
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IAttachmentService _attachmentService;
        private readonly IDownloadService _downloadService;
        private readonly IApplicationContextService _applicationContextService;
        private string _messageText;
        private UserEntityBase _dispatcher;
        /// <summary>
        /// Stays Guid.Empty until InitializeAsync gets a thread, and the command handlers do
        /// nothing while it is empty.
        /// </summary>
        private Guid _messageThreadId;
        private BlendJobBaseEntity _job;
        /// <summary>
        /// The participant entry for this side of the chat; read updates are sent with its
        /// ParticipantId.
        /// </summary>
        private ChatParticipantEntity _applicatorParticipant;
        /// <summary>
        /// Attachments picked but not yet sent; they go out with the next send and are cleared only
        /// when that send succeeds.
        /// </summary>
        private readonly List<SkyAttachmentEntity> _attachments = new List<SkyAttachmentEntity>();
        /// <summary>
        /// The last message id already reported as read, kept so the same id is not sent twice.
        /// </summary>
        private Guid _lastReadMessageId;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Collection
        /// </summary>
        public ObservableCollectionFast<ChatMessageEntity> ChatMessages { get; } = new ObservableCollectionFast<ChatMessageEntity>();


        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="displayService"></param>
        /// <param name="loggingService"></param>
        /// <param name="applicationContextService"></param>
        public MessageThreadViewModel(
            IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            INavigationService navigationService,
            IChatMessageService chatMessageService,
            IAttachmentService attachmentService,
            IDownloadService downloadService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _displayService = displayService;
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _chatMessageService = chatMessageService;
            _attachmentService = attachmentService;
            _downloadService = downloadService;

            SendMessageCommand = new AsyncRelayCommand(SendMessageCommandHandler);

            AddAttachmentCommand = new AsyncRelayCommand(AddAttachmentCommandHandler);

            MessageTappedCommand = new AsyncRelayCommand<ChatMessageEntity>(MessageTappedCommandHandler);
        }

        #endregion Constructors

        #region Collection Changed Handlers

        private async void ChatMessages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Only whole-list resets are handled, which is how both loading and sending
                // replace the messages.
                if (e?.Action != NotifyCollectionChangedAction.Reset) return;

                //Update the last read message id
                var lastReadMessageId = ChatMessages.LastOrDefault(m => m.Type == ChatMessageType.Incoming && !m.IsRead)?.Id;
                // The last unread incoming message in list order is taken: for [incoming read A,
                // outgoing B, incoming unread C, incoming unread D] that is D. Nothing is sent
                // when no incoming message is unread or when D was already reported.
                if (lastReadMessageId == null || lastReadMessageId == _lastReadMessageId) return;

                var updateLastReadyResponse = await _chatMessageService.UpdateLastReadyAsync(_applicatorParticipant.ParticipantId, lastReadMessageId.Value);
                if (IsServiceResponseValid(updateLastReadyResponse))
                {
                    // The id is remembered only after the service accepts it, so a failed update
                    // is tried again on the next reset.
                    _lastReadMessageId = lastReadMessageId.Value;
                }
            }
            catch (Exception ex)
            {
                // This is an async void event handler, so its errors are caught here, logged and
                // shown as a toast instead of escaping the handler.
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage());
            }
        }

        #endregion Collection Changed Handlers

        #region TaskCommand Command Handlers

        /// <summary>
        /// Downloads all attachments of a tapped message in one call. The test Attachments?.Count
        /// &gt; 0 is false for a null list as well as an empty one, so both return before the busy
        /// state starts.
        /// </summary>
        private async Task MessageTappedCommandHandler(ChatMessageEntity chatMessageEntity)
        {
            //If we're busy then exit
            if (IsBusy || _messageThreadId == Guid.Empty || chatMessageEntity == null) return;

            //If there are no attachments then exit
            if (!(chatMessageEntity.Attachments?.Count > 0)) return;

            try
            {
                // One attachment gets the singular busy text, and more than one gets the plural.
                BeginBusy(chatMessageEntity.Attachments?.Count == 1 ? Messages.DownloadingAttachment : Messages.DownloadingAttachments);

                var attachmentResponses = await _chatMessageService.GetDownloadUrlsAsync(chatMessageEntity.Attachments);

                // Entries missing either a download URL or a file name are skipped, and the rest
                // go to the download service as (url, name) pairs.
                await _downloadService.DownloadAsync(attachmentResponses.Where(x => !string.IsNullOrWhiteSpace(x.DownloadUrl) && !string.IsNullOrWhiteSpace(x.FileName)).Select(x => (x.DownloadUrl, x.FileName)));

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

        /// <summary>
        /// Handler for the <see cref="AddAttachmentCommand"/>
        /// </summary>
        /// <returns></returns>
        private async Task AddAttachmentCommandHandler()
        {
            //If we're busy then exit
            if (IsBusy || _messageThreadId == Guid.Empty) return;

            try
            {
                // Picking never sets the busy state. The sheet offers Photos and Storage, and any
                // result other than those two or Cancel adds nothing.
                var action = await _displayService.ShowActionSheetAsync(
                    LabelsAndPlaceHolders.AttachmentFileLocation,
                    ButtonTexts.Cancel,
                    new[] { LabelsAndPlaceHolders.Photos, LabelsAndPlaceHolders.Storage });

                if (action == ButtonTexts.Cancel)
                {
                    return;
                }

                if (action == LabelsAndPlaceHolders.Storage)
                {
                    var file = await _attachmentService.GetFileAsync();
                    // GetFileAsync returns null for a refused permission as well as a cancelled
                    // pick, so both end in the same warning.
                    if (string.IsNullOrWhiteSpace(file?.FileName))
                    {
                        _displayService.ShowToastMessage(Messages.NoFilesSelected, NotificationType.Warning);
                        return;
                    }
                    _attachments.Add(file);
                }
                else if (action == LabelsAndPlaceHolders.Photos)
                {
                    var photos = await _attachmentService.GetPhotosAsync();
                    // A null list, from a refused permission or a device that cannot pick photos,
                    // gets the same warning as an empty pick.
                    if (photos == null || photos.Count <= 0)
                    {
                        _displayService.ShowToastMessage(Messages.NoFilesSelected, NotificationType.Warning);
                        return;
                    }
                    _attachments.AddRange(photos);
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
                // Raised in finally so the attachment count and the send button refresh on every
                // path, including Cancel and errors.
                RaisePropertyChanged(nameof(AttachmentCount));
                RaisePropertyChanged(nameof(IsSendEnabled));
            }
        }

        /// <summary>
        /// Sends the trimmed text together with all pending attachments. The IsSendEnabled guard
        /// ensures at least one of the two is present.
        /// </summary>
        private async Task SendMessageCommandHandler()
        {
            //If we're busy then exit
            if (IsBusy || _messageThreadId == Guid.Empty || !IsSendEnabled) return;

            try
            {
                BeginBusy(Messages.SendingMessage);

                var sendMessageResponse = await _chatMessageService.SendAsync(_messageThreadId, MessageText?.Trim(), _attachments);
                if (IsServiceResponseValid(sendMessageResponse))
                {
                    // The reply carries the thread's messages, and resetting the list with them
                    // also triggers the read update in ChatMessages_CollectionChanged.
                    ChatMessages.Reset(sendMessageResponse.ResponseEntity.Messages);

                    // Text and attachments are cleared only on success, so a failed send keeps the
                    // draft for another try.
                    _attachments.Clear();
                    MessageText = null;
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
                RaisePropertyChanged(nameof(AttachmentCount));
                RaisePropertyChanged(nameof(IsSendEnabled));
                EndBusy();
            }
        }

        #endregion TaskCommand Command Handlers

        #region Public Properties

        /// <summary>
        /// Boolean value that indicated whether or not the Send <see cref="IsSendEnabled"/> is available to be interacted with
        /// </summary>
        public bool IsSendEnabled => !string.IsNullOrWhiteSpace(MessageText) || AttachmentCount > 0;

        /// <summary>
        /// Integer value that indicates the number of attachments that are currently assigned
        /// </summary>
        public int AttachmentCount => _attachments.Count;

        /// <summary>
        /// Property for the Message Text to use as the user is entering a message
        /// </summary>
        public string MessageText
        {
            get => _messageText;
            set
            {
                SetProperty(ref _messageText, value);
                // IsSendEnabled is computed and has no notifier of its own, so every change to the
                // text raises it here.
                RaisePropertyChanged(nameof(IsSendEnabled));
            }
        }

        /// <summary>
        /// Command for the Send button
        /// </summary>
        public AsyncRelayCommand SendMessageCommand { get; }

        /// <summary>
        /// Command for the Attach/Add button
        /// </summary>
        public AsyncRelayCommand AddAttachmentCommand { get; }

        /// <summary>
        /// Command for when a message is tapped
        /// </summary>
        public AsyncRelayCommand<ChatMessageEntity> MessageTappedCommand { get; }

        #endregion Public Properties

        #region Public Helper Methods

        /// <summary>
        /// Initializes the view model using the job and dispatcher entities
        /// </summary>
        /// <param name="job"></param>
        /// <param name="dispatcher"></param>
        /// <returns></returns>
        public async Task InitializeAsync(BlendJobBaseEntity job, UserEntityBase dispatcher)
        {
            try
            {
                _job = job;
                _dispatcher = dispatcher;

                // The title is set before the request, so it shows even if loading the thread
                // fails.
                Title = string.Format(PageTitles.MessageThread, job.TicketNumber, dispatcher.Name);

                BeginBusy(string.Format(Messages.LoadingMessages, Title));

                //Get the associated chat
                var createThreadResponse = await _chatMessageService.CreateThreadAsync(_job, _dispatcher);
                if (!IsServiceResponseValid(createThreadResponse) || createThreadResponse.ResponseEntity == null) return;

                // The thread id and the participant are each set only once, so running
                // InitializeAsync again keeps the first values.
                if (_messageThreadId == Guid.Empty)
                {
                    _messageThreadId = createThreadResponse.ResponseEntity.Id;
                }

                if (_applicatorParticipant == null)
                {
                    // The user's own participant is preferred; failing that, the first participant
                    // who is not the dispatcher is used. If none qualifies, First throws and the
                    // catch below logs the error and shows a toast.
                    _applicatorParticipant = createThreadResponse.ResponseEntity.Participants
                        .FirstOrDefault(x => x.Id == _applicationContextService.User.Id) ??
                        createThreadResponse.ResponseEntity.Participants
                        .First(x => x.Id != _dispatcher.Id);
                }

                // An empty thread leaves ChatMessages untouched, so no reset event fires and no
                // read update is sent.
                if (createThreadResponse.ResponseEntity.Messages?.Count > 0)
                {
                    ChatMessages.Reset(createThreadResponse.ResponseEntity.Messages);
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
            //If the navigation is backwards then exit
            if (parameters.GetNavigationMode() != NavigationMode.New) return;

            //Validate the parameters
            if (!parameters.ContainsKey("MessageThread.Job")
                || !parameters.ContainsKey("Dispatcher")
                || !parameters.TryGetValue<BlendJobBaseEntity>("MessageThread.Job", out var job)
                || !parameters.TryGetValue<UserEntityBase>("Dispatcher", out var dispatcher))
            {
                // A missing or mistyped job or dispatcher parameter leaves the page empty and
                // without the collection subscription.
                return;
            }

            //Add the subscriptions
            ChatMessages.CollectionChanged += ChatMessages_CollectionChanged;

            // The handler is attached before loading, so the reset done by InitializeAsync already
            // reports the newest unread message.
            await InitializeAsync(job, dispatcher);
        }

        /// <summary>
        /// Removes the handler attached in Initialize, so the collection stops calling into this
        /// view model after the page is destroyed.
        /// </summary>
        public void Destroy()
        {
            //Remove the subscriptions
            ChatMessages.CollectionChanged -= ChatMessages_CollectionChanged;
        }

        #endregion Public Override Methods

        /// <summary>
        /// The explicit interface member exposes the base Title through IMessageThreadViewModel.
        /// </summary>
        string IMessageThreadViewModel.Title => Title;
    }
}
