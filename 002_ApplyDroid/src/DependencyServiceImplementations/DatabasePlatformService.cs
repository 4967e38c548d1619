/*
 * Gives the path of the local database file in the app's local data folder, first creating it
 * empty if it is absent.
 */
using Apply.Base.DependencyServices;
using System;
using System.IO;

namespace Apply.Droid.DependencyServiceImplementations
{
    public class DatabasePlatformService : IDatabasePlatformService
    {
        public string GetPath()
        {
            var dbFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ApplyLocalDatabase.db");
            if (!File.Exists(dbFilePath))
            {
                // Dispose closes the new file's handle at once, so the database can later open it.
                File.Create(dbFilePath).Dispose();
            }
            return dbFilePath;
        }
    }
}
