/*
 * Job statuses run from Ready to Out, with All as the final member.
 */
namespace Apply.Core.Enumerations
{
    public enum JobStatus
    {
        Ready,
        InProcess,
        OnHold,
        Complete,
        Out,
        All
    }
}
