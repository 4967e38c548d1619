using System.Threading.Tasks;
using Apply.Base.ApiWrappers.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Core.Constants;
using Apply.Core.Entities;

namespace Apply.Base.ApiWrappers
{
    /// <summary>
    /// User Wrapper
    /// </summary>
    /// <seealso cref="IUserWrapper" />
    public class UserWrapper : IUserWrapper
    {
        private readonly IHttpService _httpService;

        public UserWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        /// <summary>
        /// The identity server's user info of the bearer token's user.
        /// </summary>
        public Task<ApiResponseEntity> GetUserAsync() =>
            _httpService.GetAuthenticationRequestResultAsync(ApiEndPoints.UserInfo, _httpService.GetRequestHeaders());
    }
}
