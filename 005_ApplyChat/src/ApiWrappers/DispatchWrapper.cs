/*
 * Fetches the users available for dispatch in one company, and rejects an empty company id before
 * any request is sent.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Chat.ApiWrappers.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Resources;

namespace Apply.Chat.ApiWrappers
{
    public class DispatchWrapper : IDispatchWrapper
    {
        private readonly IHttpService _httpService;

        public DispatchWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        public async Task<ApiResponseEntity> GetDispatchersAsync(Guid companyId)
        {
            // Guid.Empty throws an ArgumentException naming companyId, so the service is never
            // queried.
            if (companyId == Guid.Empty)
            {
                throw new ArgumentException(string.Format(Messages.InvalidValue, companyId), nameof(companyId));
            }

            // pageSize=999 asks for up to 999 users in one call. The query goes through
            // GetAuthenticationRequestResultAsync rather than GetRequestResultAsync.
            ApiResponseEntity result = await _httpService.GetAuthenticationRequestResultAsync(
                $"v1/usersfordispatch?pageSize=999&companyId={companyId}&feature=Dispatch" ?? "",
                _httpService.GetRequestHeaders());

            return result;
        }
    }
}
