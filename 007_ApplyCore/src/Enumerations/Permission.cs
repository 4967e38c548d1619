/*
 * Device permissions: location always or when in use, storage, and photos.
 */
namespace Apply.Core.Enumerations
{
    public enum Permission
    {
        LocationAlways,
        LocationWhenInUse,
        Storage,
        Photos
    }
}
