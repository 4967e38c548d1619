/*
 * Adds a participant Id and an optional last-read message Id to the user base.
 */
using System;

namespace Apply.Core.Entities
{
    public class ChatParticipantEntity : UserEntityBase
    {
        public Guid ParticipantId { get; set; }
        public Guid? LastReadMessageId { get; set; }
    }
}
