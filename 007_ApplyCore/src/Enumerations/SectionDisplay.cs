/*
 * Whether a section shows in the default way or not at all.
 */
namespace Apply.Core.Enumerations
{
    public enum SectionDisplay
    {
        Default,
        None
    }
}
