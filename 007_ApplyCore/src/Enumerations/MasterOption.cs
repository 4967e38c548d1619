/*
 * Options in the master menu, in order from BlendJobs through Settings.
 */
namespace Apply.Core.Enumerations
{
    public enum MasterOption
    {
        BlendJobs,
        DeliveryJobs,
        RouteOverview,
        Messages,
        Settings
    }
}
