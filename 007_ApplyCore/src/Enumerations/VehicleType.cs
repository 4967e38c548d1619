/*
 * Vehicle kinds: sprayer, semi, or spreader.
 */
namespace Apply.Core.Enumerations
{
    public enum VehicleType
    {
        Sprayer,
        Semi,
        Spreader
    }
}
