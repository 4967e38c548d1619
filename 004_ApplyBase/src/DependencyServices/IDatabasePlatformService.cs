namespace Apply.Base.DependencyServices
{
    public interface IDatabasePlatformService
    {
        /// <summary>
        /// Full path of the local database file on the device.
        /// </summary>
        string GetPath();
    }
}
