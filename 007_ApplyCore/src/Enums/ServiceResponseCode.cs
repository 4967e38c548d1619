/*
 * Two-valued outcome code; an unassigned one reads as Success, value 0.
 */
namespace Apply.Core.Enums
{
    public enum ServiceResponseCode
    {
        Success,
        Error
    }
}
