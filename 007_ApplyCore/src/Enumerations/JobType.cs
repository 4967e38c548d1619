/*
 * Two job kinds, Blend and Delivery; Blend is the zero default.
 */
namespace Apply.Core.Enumerations
{
    public enum JobType
    {
        Blend,
        Delivery
    }
}
