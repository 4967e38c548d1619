/*
 * Contract for a Prism view model of one message thread for a job and a dispatcher. It exposes the
 * title, message draft, send state, attachment count and messages, plus commands to send, add
 * attachments and handle a tapped message.
 */
using System.Threading.Tasks;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Utils;
using Prism.Navigation;

namespace Apply.Chat.ViewModels.Interfaces
{
    public interface IMessageThreadViewModel : IViewModel, IInitialize, INavigatedAware, IDestructible
    {
        string Title { get; }

        string MessageText { get; set; }

        bool IsSendEnabled { get; }

        int AttachmentCount { get; }

        ObservableCollectionFast<ChatMessageEntity> ChatMessages { get; }

        AsyncRelayCommand SendMessageCommand { get; }

        AsyncRelayCommand AddAttachmentCommand { get; }

        AsyncRelayCommand<ChatMessageEntity> MessageTappedCommand { get; }

        Task InitializeAsync(BlendJobBaseEntity job, UserEntityBase dispatcher);
    }
}
