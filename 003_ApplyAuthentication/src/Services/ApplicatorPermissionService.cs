/*
 * Fetches the signed-in user's applicator permissions through the API wrapper, deserializes the
 * JSON body into a model and maps it to the entity the app keeps. Every path returns an entity
 * instead of null: a missing user id, a failed call or a null mapping all give an empty entity.
 * Callers can therefore read the result's properties without a null check.
 */
using System;
using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Authentication.Services.Interfaces;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using AutoMapper;
using Newtonsoft.Json;
using Apply.Core.Models;

namespace Apply.Authentication.Services
{
    public class ApplicatorPermissionService : IApplicatorPermissionService
    {
        private readonly ISkyApplicatorPermissionWrapper _applicatorWrapper;
        private readonly ILoggingService _loggingService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IMapper _mapper;

        public ApplicatorPermissionService(ISkyApplicatorPermissionWrapper applicatorWrapper, ILoggingService loggingService,
                                IApplicationContextService applicationContextService, IMapper mapper)
        {
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _mapper = mapper;
            _applicatorWrapper = applicatorWrapper;
        }


        public async Task<ApplicatorPermissionEntity> GetAsync()
        {
            // With no user id there is nothing to query, so an empty entity comes back and no
            // request is made.
            if (_applicationContextService.User.Id.IsNullOrEmpty())
            {
                return new ApplicatorPermissionEntity();
            }

            var result = await _applicatorWrapper.GetAsync(_applicationContextService.User.Id);
            if (result.IsSuccessStatusCode)
            {
                var model = JsonConvert.DeserializeObject<ApplicatorPermissionModel>(result.ApiResponseContent);

                // The ?? fallback covers a null mapping result, such as when the body deserializes
                // to null, so the caller still gets an entity.
                return _mapper.Map<ApplicatorPermissionModel, ApplicatorPermissionEntity>(model) ?? new ApplicatorPermissionEntity();
            }

            // A failed status is logged rather than thrown, and falls through to an empty entity,
            // so a failed permission fetch does not end the caller's flow.
            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(result));

            return new ApplicatorPermissionEntity();
        }
    }
}
