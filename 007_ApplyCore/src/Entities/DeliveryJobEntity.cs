/*
 * Adds a Guid Id, ticket date, owning delivery ticket, signature and document id to the shared job
 * fields, and implements ILiteDbModel.
 */
using System;
using Apply.Core.Models;
using Apply.Core.Models.Database.Interfaces;

namespace Apply.Core.Entities
{
    public class DeliveryJobEntity : JobBaseEntity, ILiteDbModel
    {
        public Guid Id { get; set; }

        public DateTime TicketDate { get; set; }

        public DeliveryTicketModel ParentTicket { get; set; }

        public SignatureEntity Signature { get; set; }

        public Guid DocumentId { get; set; }
    }
}
