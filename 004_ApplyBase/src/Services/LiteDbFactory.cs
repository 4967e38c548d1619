/*
 * Builds the app's LiteDB database from the path the platform database service supplies.
 */
namespace Apply.Base.Services
{
    using Apply.Base.DependencyServices;
    using Apply.Base.Services.Interfaces;
    using LiteDB;
    using System.Diagnostics.CodeAnalysis;

    [ExcludeFromCodeCoverage]
    public class LiteDbFactory : ILiteDbFactory
    {
        private readonly IDatabasePlatformService _databasePlatformService;

        public LiteDbFactory(IDatabasePlatformService databasePlatformService)
        {
            _databasePlatformService = databasePlatformService;
        }

        /// <summary>
        /// Each call opens a new LiteDatabase that the caller owns and must dispose. Shared mode
        /// lets several instances open the same file, and Upgrade lets an older data file be
        /// opened.
        /// </summary>
        public LiteDatabase GetDatabase()
        {
            var connectionString = new ConnectionString
            {
                Filename = _databasePlatformService.GetPath(),
                Connection = ConnectionType.Shared,
                Upgrade = true
            };

            var db = new LiteDatabase(connectionString);
            return db;
        }
    }
}
