/*
 * Source kinds for a geographic location, with Invalid as the last member.
 */
namespace Apply.Core.Enumerations
{
    public enum GeoLocationOrigin
    {
        Field,
        ShipToLocation,
        Customer,
        Location,
        Invalid
    }
}
