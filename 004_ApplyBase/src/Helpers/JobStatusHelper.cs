/*
 * Maps between job status display strings and JobStatus values in both directions; the two
 * switches must list the same pairs so that every value round-trips.
 */
using System;
using Apply.Core.Enumerations;

namespace Apply.Base.Helpers
{
    public static class JobStatusHelper
    {
        public static JobStatus GetJobStatus(string status)
        {
            // Matching is exact and case-sensitive, so "completed", "Complete" or null fall
            // through and throw.
            switch (status)
            {
                case "Completed":
                    return JobStatus.Complete;
                case "In Process":
                    return JobStatus.InProcess;
                case "On Hold":
                    return JobStatus.OnHold;
                case "Ready":
                    return JobStatus.Ready;
            }

            throw new ArgumentOutOfRangeException(nameof(status), status, "Not a valid status");
        }

        public static string GetJobStatusValue(JobStatus status)
        {
            switch (status)
            {
                case JobStatus.Complete:
                    return "Completed";
                case JobStatus.InProcess:
                    return "In Process";
                case JobStatus.OnHold:
                    return "On Hold";
                case JobStatus.Ready:
                    return "Ready";
            }

            // Reached by any value outside the four named members, such as an integer cast to
            // JobStatus.
            throw new ArgumentOutOfRangeException(nameof(status), status, "Not a valid JobStatus");
        }
    }
}
