/*
 * Describes the shared shape of a job: customer, field, location, map data and status. Every
 * member is settable.
 */
using System;
using System.Collections.Generic;

namespace Apply.Core.Entities.Interfaces
{
    public interface IJobBaseEntity
    {
        string AdditionalComments { get; set; }
        string Priority { get; set; }
        string CustomerName { get; set; }
        string FieldDescription { get; set; }
        string FieldId { get; set; }
        /// <summary>
        /// FieldUUID is nullable, so a job can carry a FieldId string without a UUID.
        /// </summary>
        Guid? FieldUUID { get; set; }
        int JobNumber { get; set; }
        LocationEntity JobLocation { get; set; }
        int TicketNumber { get; set; }
        string MapSnipImageUrl { get; set; }
        string Wkt { get; set; }
        IEnumerable<JobDetailEntity> JobDetails { get; set; }
        string CustomerId { get; set; }
        string Status { get; set; }
        MapRegionEntity MapRegion { get; set; }
        /// <summary>
        /// Entrances is an IList, unlike the IEnumerable JobDetails, so callers can index into it.
        /// </summary>
        IList<LocationEntity> Entrances { get; set; }
    }
}
