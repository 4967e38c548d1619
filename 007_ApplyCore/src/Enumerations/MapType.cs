/*
 * Map display styles: street, satellite, or hybrid; Street is the default.
 */
namespace Apply.Core.Enumerations
{
    public enum MapType
    {
        Street,
        Satellite,
        Hybrid
    }
}
