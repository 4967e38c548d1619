/*
 * Holds a settable list of blend jobs and a read-only job-in-progress property.
 */
using Apply.Core.Entities;
using System.Collections.Generic;

namespace Apply.Base.Services.Interfaces
{
    public interface IBlendJobContext
    {
        IList<SolroRiaJobEntity> BlendJobs { get; set; }
        SolroRiaJobEntity BlendJobInProgress { get; }
    }
}
