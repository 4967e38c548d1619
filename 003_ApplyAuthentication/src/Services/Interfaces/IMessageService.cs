using System.Threading.Tasks;

namespace Apply.Authentication.Services.Interfaces
{
    /// <summary>
    /// Message Service
    /// </summary>
    public interface IMessageService
    {
        /// <summary>
        /// Adds the asynchronous.
        /// </summary>
        /// <returns></returns>
        Task<bool> AddAsync();

        /// <summary>
        /// Deletes the asynchronous.
        /// </summary>
        /// <returns></returns>
        Task<bool> DeleteAsync();
    }
}
