/*
 * Groups a thread's messages and participants under one Id and title; both lists start null.
 */
using System;
using System.Collections.Generic;

namespace Apply.Core.Entities
{
    public class ChatMessageThreadEntity
    {
        public Guid Id { get; set; }
        public string Title { get; set; }
        public IList<ChatMessageEntity> Messages { get; set; }
        public IList<ChatParticipantEntity> Participants { get; set; }
    }
}
