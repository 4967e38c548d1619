using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Authentication.Services.Interfaces
{
    /// <summary>
    /// Database Version Service
    /// </summary>
    public interface IDatabaseVersionService
    {
        /// <summary>
        /// Fetches the current database version asynchronous.
        /// </summary>
        /// <returns></returns>
        Task<DatabaseVersionEntity> FetchAsync();
    }
}
