using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Authentication.ApiWrappers.Interfaces
{
    /// <summary>
    /// Message Wrapper
    /// </summary>
    public interface IMessageWrapper
    {
        /// <summary>
        /// Adds the message device asynchronous.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<ApiResponseEntity> AddAsync(string input);

        /// <summary>
        /// Deletes the message device.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<ApiResponseEntity> DeleteAsync(string input);
    }
}
