using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Base.ApiWrappers.Interfaces
{
    /// <summary>
    /// User Wrapper
    /// </summary>
    public interface IUserWrapper
    {
        /// <summary>
        /// Gets the signed-in user.
        /// </summary>
        Task<ApiResponseEntity> GetUserAsync();
    }
}
