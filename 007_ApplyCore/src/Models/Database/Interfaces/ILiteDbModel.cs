/*
 * Database models carry a Guid DocumentId as their document identifier.
 */
using System;

namespace Apply.Core.Models.Database.Interfaces
{
    public interface ILiteDbModel
    {
        Guid DocumentId { get; set; }
    }
}
