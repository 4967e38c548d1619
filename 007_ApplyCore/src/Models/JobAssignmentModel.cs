/*
 * The JSON shape of a job assignment: its ids, completion state and status, the meeting point, one
 * primary applicator assignment and any number of secondary ones.
 */
using Apply.Core.Enumerations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Sky Job Assignment
    /// </summary>
    public class JobAssignmentModel
    {
        [JsonProperty("jobAssignmentId")]
        public Guid JobAssignmentId { get; set; }

        [JsonProperty("jobId")]
        public string JobId { get; set; }

        [JsonProperty("parentTicketId")]
        public string ParentTicketId { get; set; }

        [JsonProperty("isCompleted")]
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Nullable, so an absent or null "jobStatus" stays null instead of taking the enum's zero
        /// value.
        /// </summary>
        [JsonProperty("jobStatus")]
        public JobStatus? JobStatus { get; set; }

        [JsonProperty("meetingPoint")]
        public PointModel MeetingPoint { get; set; }

        [JsonProperty("primary")]
        public ApplicatorJobAssignment Primary { get; set; }

        /// <summary>
        /// Stays null, not empty, when the JSON omits "secondary".
        /// </summary>
        [JsonProperty("secondary")]
        public IList<ApplicatorJobAssignment> Secondary { get; set; }
    }
}
