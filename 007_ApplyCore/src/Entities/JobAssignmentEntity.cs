/*
 * Records a job's primary applicator, any secondary applicators and a meeting point, keyed by a
 * Guid and the job's string id.
 */
using System;
using System.Collections.Generic;

namespace Apply.Core.Entities
{
    public class JobAssignmentEntity
    {
        public Guid JobAssignmentId { get; set; }

        public string JobId { get; set; }

        public ApplicatorEntity Primary { get; set; }

        public IList<ApplicatorEntity> Secondary { get; set; }

        public PositionEntity MeetingPoint { get; set; }
    }
}
