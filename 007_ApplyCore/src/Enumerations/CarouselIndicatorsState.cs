/*
 * Two states for a carousel indicator: selected or unselected.
 */
namespace Apply.Core.Enumerations
{
    public enum CarouselIndicatorsState
    {
        Selected,
        Unselected
    }
}
