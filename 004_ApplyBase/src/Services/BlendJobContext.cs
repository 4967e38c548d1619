/*
 * Holds the current blend jobs and picks the first whose status is exactly "In Process", or null
 * when there is none or no list.
 */
using System.Collections.Generic;
using System.Linq;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;

namespace Apply.Base.Services
{
    public class BlendJobContext : IBlendJobContext
    {
        public IList<SolroRiaJobEntity> BlendJobs { get; set; }
        public SolroRiaJobEntity BlendJobInProgress => BlendJobs?.FirstOrDefault(x => x.Status == "In Process");
    }
}
