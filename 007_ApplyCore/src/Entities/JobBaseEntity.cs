/*
 * Abstract base holding the fields shared by job kinds; DeliveryJobEntity builds on it. It covers
 * customer and field identity, job and ticket numbers, status, location geometry and the product
 * lines in JobDetails.
 */
using Apply.Core.Entities.Interfaces;
using System;
using System.Collections.Generic;

namespace Apply.Core.Entities
{
    public abstract class JobBaseEntity : IJobBaseEntity
    {
        public string AdditionalComments { get; set; }

        public string Priority { get; set; }

        public string CustomerName { get; set; }

        public string FieldDescription { get; set; }

        public string FieldId { get; set; }

        /// <summary>
        /// FieldUUID is nullable and separate from the string FieldId, so callers must check
        /// HasValue before using it.
        /// </summary>
        public Guid? FieldUUID { get; set; }

        /// <summary>
        /// JobNumber and TicketNumber are separate integers; neither one is derived from the other
        /// here.
        /// </summary>
        public int JobNumber { get; set; }

        public LocationEntity JobLocation { get; set; }

        public int TicketNumber { get; set; }

        public string MapSnipImageUrl { get; set; }

        public string Wkt { get; set; }

        public IEnumerable<JobDetailEntity> JobDetails { get; set; }

        public string CustomerId { get; set; }

        public string Status { get; set; }

        public MapRegionEntity MapRegion { get; set; }

        public IList<LocationEntity> Entrances { get; set; }

        public string LocationId { get; set; }

        public string TicketLocation { get; set; }

        public bool IsLoaded { get; set; }

        public bool IsDeleteAllowed { get; set; }
        public string ShipToAddress { get; set; }
    }
}
