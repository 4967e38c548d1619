/*
 * Severity of a user notification: error, success, warning, or information.
 */
namespace Apply.Core.Enumerations
{
    public enum NotificationType
    {
        Error,
        Success,
        Warning,
        Information
    }
}
