using Apply.Core.Enumerations;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using EntityChatMessage = Apply.Core.Entities.ChatMessageEntity;

namespace Apply.Chat.DataTemplateSelectors
{
    /// <summary>
    /// Data template selector for chat message items
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ChatMessageTemplateSelector : DataTemplateSelector
    {

        #region Properties

        /// <summary>
        /// Gets or sets the incoming message template.
        /// </summary>
        public DataTemplate Incoming { get; set; }

        /// <summary>
        /// Gets or sets the outgoing message template.
        /// </summary>
        public DataTemplate Outgoing { get; set; }

        /// <summary>
        /// Gets or sets the date title template.
        /// </summary>
        public DataTemplate DateTitle { get; set; }

        #endregion

        #region Override Methods

        /// <summary>
        /// Method to return a data template based on provided item and container
        /// </summary>
        protected override DataTemplate OnSelectTemplate(
            Object item, BindableObject container)
        {
            // Confirm item is not null
            if (!(item is EntityChatMessage chatMessage))
            {
                // Items that are not chat messages, including null, get no template.
                return null;
            }

            DataTemplate selectedDataTemplate;

            // Use switch statement to select data template
            switch (chatMessage.Type)
            {

                // Incoming
                case ChatMessageType.Incoming:
                    selectedDataTemplate = Incoming;
                    break;

                // Outgoing
                case ChatMessageType.Outgoing:
                    selectedDataTemplate = Outgoing;
                    break;

                // DateTitle
                case ChatMessageType.DateTitle:
                    // Any of these three templates left unset in XAML gives a null template for
                    // that type.
                    selectedDataTemplate = DateTitle;
                    break;

                default:
                    // Any new ChatMessageType value must get a case here, or rendering that item
                    // throws.
                    throw new ArgumentOutOfRangeException(
                        nameof(chatMessage.Type), chatMessage.Type, String.Format(Core.Resources.Messages.InvalidValue, chatMessage.Type));
            }

            // Return selected data template
            return selectedDataTemplate;

        }
        #endregion

    }
}
