/*
 * Blend job identifiers: settable UniqueId, FieldUUID and TicketNumber, plus a read-only JobId.
 */
using System;

namespace Apply.Core.Entities.Interfaces
{
    public interface IBlendJobBaseEntity
    {
        int UniqueId { get; set; }
        Guid? FieldUUID { get; set; }
        int TicketNumber { get; set; }

        string JobId { get; }
    }
}
