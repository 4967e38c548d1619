/*
 * Layout modes: default, expanded, or collapsed; Default has value zero.
 */
namespace Apply.Core.Enumerations
{
    public enum LayoutType
    {
        Default,
        Expanded,
        Collapsed
    }
}
