/*
 * Landscape is value zero, so an unset orientation reads as Landscape, not Unknown.
 */
namespace Apply.Core.Enumerations
{
    public enum DeviceOrientation
    {
        Landscape,
        Portrait,
        Unknown
    }
}
