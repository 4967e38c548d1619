/*
 * Tells billing from shipping addresses; BillTo, with value zero, is the default.
 */
namespace Apply.Core.Enumerations
{
    public enum AddressType
    {
        BillTo,
        ShipTo
    }
}
