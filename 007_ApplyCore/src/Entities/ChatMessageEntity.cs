/*
 * Holds one chat message with its text, time, type, sender, source, attachments and read state.
 * Only SubTitle raises a change notification when set, so bound views refresh for SubTitle changes
 * but not for changes to the other properties.
 */
using System;
using System.Collections.Generic;
using Apply.Core.Enumerations;

namespace Apply.Core.Entities
{
    public class ChatMessageEntity : BaseNotifiedEntity
    {
        private string _subTitle;
        public string Text { get; set; }
        public DateTime DateTime { get; set; }
        public ChatMessageType Type { get; set; }
        public ChatParticipantEntity Sender { get; set; }
        public string Source { get; set; }

        public string SubTitle { 
            get => _subTitle;
            set {
                _subTitle = value;
                OnPropertyChanged(nameof(SubTitle));
            }
        }
        public IList<SkyAttachmentEntityBase> Attachments { get; set; }
        public bool IsRead { get; set; }

        public Guid Id { get; set; }
    }
}
