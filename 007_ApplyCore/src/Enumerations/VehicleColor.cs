/*
 * Vehicle colors, Blue through Yellow in alphabetical order.
 */
namespace Apply.Core.Enumerations
{
    public enum VehicleColor
    {
        Blue,
        Green,
        Orange,
        Red,
        Yellow
    }
}
