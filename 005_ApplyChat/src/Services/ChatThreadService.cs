/*
 * Gets the users a job's chat can address. It prefers the participants of the job's chat threads
 * and falls back to the company dispatcher list from the dispatch service.
 */
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Chat.Base.Services;
using Apply.Chat.Base.Services.Interfaces;
using Apply.Chat.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Apply.Chat.Services
{
    public class ChatThreadService : ChatThreadBaseService, IChatThreadService
    {
        private readonly IApplicationContextService _applicationContextService;
        private readonly IDispatchService _dispatchService;

        public ChatThreadService(
            Base.ApiWrappers.Interfaces.IChatThreadBaseWrapper chatThreadWrapper,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IDispatchService dispatchService,
            IDateTimeProvider dateTimeProvider,
            AutoMapper.IMapper mapper)
            : base(chatThreadWrapper, loggingService, applicationContextService, dateTimeProvider, mapper)
        {
            _applicationContextService = applicationContextService;
            _dispatchService = dispatchService;
        }

        public async Task<ServiceResponseEntity<IList<UserEntityBase>>> GetDispatchersAsync(IBlendJobBaseEntity job)
        {
            // Both requests start before either is awaited, so they run concurrently; the
            // dispatcher request runs even when its result goes unused.
            var getResponse = GetAsync(job);
            var getDispatchers = _dispatchService.GetAsync();
            var response = await getResponse;

            // Falls back when the thread response is missing, unsuccessful, or holds no threads.
            if ((response == null) || (response.ApiResponseEntity?.IsSuccessStatusCode != true) || !(response.ResponseEntity?.Count > 0))
            {
                    return await getDispatchers;
            }

            // Flattens the participants of every returned thread and drops the current user,
            // keeping duplicates across threads. For example, threads with {current user, A} and
            // {current user, B} give [A, B].
            var dispatchers = response.ResponseEntity.SelectMany(x => x.Participants).Where(x => x.Id != _applicationContextService.User.Id).ToArray<UserEntityBase>();
            return dispatchers.Length > 0 ?
                ApiServiceHelper.GetServiceResponseEntity(response.ApiResponseEntity, dispatchers) : await getDispatchers;
        }
    }
}
