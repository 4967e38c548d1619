using System;
using System.Linq;
using Apply.Core.Entities;
using System.Collections.Generic;
using Apply.Core.Enumerations;
using Apply.Core.Resources;

namespace Apply.Chat.Base.Helpers
{
    public static class ChatMessageHelper
    {
        public static IList<ChatMessageEntity> GetMessagesWithDateTitle(this IList<ChatMessageEntity> messages, ICollection<ChatParticipantEntity> participants, DateTime currentDateTime, Guid userId)
        {
            if (messages == null || messages.Count <= 0 || !(participants?.Count > 0))
            {
                return messages;
            }

            IList<ChatMessageEntity> messagesWithDateTitle = new List<ChatMessageEntity>();
            DateTime previousDate = DateTime.MinValue;

            var sortedMessages = messages.OrderBy(x => x.DateTime).ToArray();
            var maxMessageTimeByParticipant = sortedMessages
                .SelectMany(m => participants
                    .Where(p => p.LastReadMessageId.HasValue &&
                                p.LastReadMessageId == m.Id)
                    .SelectMany(p => participants.Where(o => o.Id != p.Id)
                        .Select(o => new { SenderId = o.Id, m.DateTime })))
                .GroupBy(x => x.SenderId).Select(x => new
                {
                    ParticipantId = x.Key,
                    LastReadMessageDateTime = x.Max(y => y.DateTime)
                }).ToArray();
            foreach (var message in sortedMessages)
            {
                if (previousDate != message.DateTime.Date)
                {
                    previousDate = message.DateTime.Date;

                    // add this date title for the current message into the list
                    messagesWithDateTitle.Add(new ChatMessageEntity
                    {
                        DateTime = previousDate.Date,
                        Text = GetDateText(previousDate, currentDateTime),
                        Type = ChatMessageType.DateTitle
                    });
                }

                message.Type = GetMessageType(message.Sender.Id, userId);
                message.Sender = participants.First(x => x.Id == message.Sender.Id);
                message.IsRead = IsMessageRead(
                    maxMessageTimeByParticipant.FirstOrDefault(m => m.ParticipantId == message.Sender.Id)
                        ?.LastReadMessageDateTime, message.DateTime);

                // add the actual message object
                messagesWithDateTitle.Add(message);
            }

            messagesWithDateTitle[messagesWithDateTitle.Count - 1] =
                GetMessageWithSubTitle(messagesWithDateTitle[messagesWithDateTitle.Count - 1]);
            return messagesWithDateTitle;
        }

        private static ChatMessageType GetMessageType(Guid senderId, Guid userId)
        {
            return senderId != userId ? ChatMessageType.Incoming : ChatMessageType.Outgoing;
        }

        private static bool IsMessageRead(DateTime? lastReadMessageDateTime, DateTime messageDateTime)
        {
            return lastReadMessageDateTime.HasValue &&
                   messageDateTime <= lastReadMessageDateTime.Value;
        }

        private static ChatMessageEntity GetMessageWithSubTitle(ChatMessageEntity chatMessage)
        {
            if (chatMessage == null)
            {
                return null;
            }

            chatMessage.SubTitle = GetSubTitle(chatMessage.Type, chatMessage.DateTime, chatMessage.IsRead);
            return chatMessage;
        }

        private static string GetSubTitle(ChatMessageType chatMessageType, DateTime messageDateTime, bool isRead)
        {
            string subTitle;
            switch (chatMessageType)
            {
                case ChatMessageType.Incoming:
                    subTitle = string.Format(Messages.ReceivedAt, messageDateTime);
                    break;
                case ChatMessageType.Outgoing:
                    subTitle = string.Format(Messages.SentAt, messageDateTime,
                        isRead ? Messages.Read : Messages.NotRead);
                    break;
                default:
                    subTitle = string.Empty;
                    break;
            }

            return subTitle;
        }

        private static string GetDateText(DateTime inputDateTime, DateTime currentDateTime)
        {
            int daysDifferenceBetweenDates = currentDateTime.Subtract(inputDateTime).Days;
            string dateText;
            switch (daysDifferenceBetweenDates)
            {
                case 0:
                    dateText = LabelsAndPlaceHolders.Today;
                    break;
                case 1:
                    dateText = LabelsAndPlaceHolders.Yesterday;
                    break;
                default:
                    dateText = inputDateTime.Date.ToShortDateString();
                    break;
            }

            return dateText;
        }
    }
}
