using System.Threading.Tasks;
using Apply.Authentication.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Exceptions;

namespace Apply.Authentication.Services
{
    /// <summary>
    /// Database Version Service
    /// </summary>
    /// <seealso cref="Apply.Authentication.Services.Interfaces.IDatabaseVersionService" />
    public class DatabaseVersionService : IDatabaseVersionService
    {
        #region Private Members

        /// <summary>
        /// The preference miscellaneous service
        /// </summary>
        private readonly IPrefMiscService _prefMiscService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseVersionService" /> class.
        /// </summary>
        /// <param name="prefMiscService">The preference miscellaneous service.</param>
        public DatabaseVersionService(IPrefMiscService prefMiscService)
        {
            _prefMiscService = prefMiscService;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Fetches the current database version asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<DatabaseVersionEntity> FetchAsync()
        {
            // A failed or empty preference fetch turns into null text here. GetDatabaseVersion
            // then throws for it instead of returning a default version.
            return GetDatabaseVersion((await _prefMiscService.FetchAsync("DrameniaVersion"))?.ResponseEntity?.Text);
        }

        /// <summary>
        /// Gets the database version.
        /// </summary>
        /// <param name="prefMiscText">The preference miscellaneous text.</param>
        /// <returns></returns>
        /// <exception cref="DrameniaVersionException">prefMiscText</exception>
        private static DatabaseVersionEntity GetDatabaseVersion(string prefMiscText)
        {
            // Null, empty or whitespace text is rejected before it is split.
            if (string.IsNullOrWhiteSpace(prefMiscText))
            {
                throw new DrameniaVersionException(prefMiscText);
            }

            var drameniaVersionParts = prefMiscText.Split('.');

            // The text needs exactly three dot-separated integer parts, e.g. "2.10.3" gives major
            // 2, minor 10, patch 3. Input such as "2.10" or "2.x.3" throws.
            if (drameniaVersionParts.Length != 3 ||
                !int.TryParse(drameniaVersionParts[0], out int major) ||
                !int.TryParse(drameniaVersionParts[1], out int minor) ||
                !int.TryParse(drameniaVersionParts[2], out int patch))
            {
                throw new DrameniaVersionException(prefMiscText);
            }

            return new DatabaseVersionEntity
            {
                Major = major,
                Minor = minor,
                Patch = patch
            };
        }

        #endregion Public Methods
    }
}
