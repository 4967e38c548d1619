using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    /// Applicator named in a job assignment, as primary or secondary.
    /// </summary>
    public class ApplicatorJobAssignment : ApplicatorBaseModel
    {
        [JsonProperty("jobOrderNumber")]
        public int? JobOrderNumber { get; set; }
    }
}
