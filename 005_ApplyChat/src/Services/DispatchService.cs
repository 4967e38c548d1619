/*
 * Loads the dispatchers for the current user's company and returns them as user entities inside a
 * service response built by ApiServiceHelper.Convert.
 */
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Chat.ApiWrappers.Interfaces;
using Apply.Chat.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Core.Resources;
using AutoMapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Apply.Chat.Services
{
    /// <summary>
    /// Fetches dispatchers for the current user's company.
    /// </summary>
    public class DispatchService : IDispatchService
    {
        private readonly IDispatchWrapper _dispatchWrapper;
        private readonly IApplicationContextService _applicationContextService;
        private readonly ILoggingService _loggingService;
        private readonly IMapper _mapper;

        public DispatchService(
            IDispatchWrapper dispatchWrapper, IApplicationContextService applicationContextService, ILoggingService loggingService, IMapper mapper)
        {
            _dispatchWrapper = dispatchWrapper;
            _applicationContextService = applicationContextService;
            _loggingService = loggingService;
            _mapper = mapper;
        }

        public async Task<ServiceResponseEntity<IList<UserEntityBase>>> GetAsync()
        {
            // Reads CompanyId from the current user, so a user must be present in the application
            // context before this is called.
            var apiResponse = await _dispatchWrapper.GetDispatchersAsync(_applicationContextService.User.CompanyId);
            // Convert receives two delegates. One maps the DispatcherModel list to UserEntityBase
            // items with AutoMapper. The other parses raw JSON as a paginated response and keeps
            // only its Data list, so paging fields are dropped.
            var serviceResponse = ApiServiceHelper.Convert<IList<DispatcherModel>, IList<UserEntityBase>>(apiResponse, _loggingService,
                    x => _mapper.Map<IList<UserEntityBase>>(x),
                    x => JsonConvert.DeserializeObject<PaginationResponseModel<DispatcherModel>>(x).Data);
            return serviceResponse;
        }
    }
}
