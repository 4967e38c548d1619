/*
 * Toast display length; Long is value zero, so it is the default.
 */
namespace Apply.Core.Enumerations
{
    public enum ToastDuration
    {
        Long,
        Short
    }
}
