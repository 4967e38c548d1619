/*
 * Contract for loading a company's dispatchers, keyed by the company's Guid.
 */
using System;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Chat.ApiWrappers.Interfaces
{
    public interface IDispatchWrapper
    {
        Task<ApiResponseEntity> GetDispatchersAsync(Guid companyId);
    }
}
