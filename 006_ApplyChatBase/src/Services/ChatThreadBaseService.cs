using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Chat.Base.Helpers;
using Apply.Chat.Base.ApiWrappers.Interfaces;
using Apply.Chat.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using AutoMapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Apply.Chat.Base.Services
{
    public class ChatThreadBaseService : IChatThreadBaseService
    {
        private readonly IChatThreadBaseWrapper _chatThreadWrapper;
        private readonly ILoggingService _loggingService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IMapper _mapper;
        private readonly IDateTimeProvider _dateTimeProvider;

        public ChatThreadBaseService(
            IChatThreadBaseWrapper chatThreadWrapper,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IDateTimeProvider dateTimeProvider,
            IMapper mapper)
        {
            _chatThreadWrapper = chatThreadWrapper;
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _mapper = mapper;
            _dateTimeProvider = dateTimeProvider;
        }

        private static IEnumerable<ChatMessageThreadModel> FilterThreads(IBlendJobBaseEntity job, string json, Guid userId)
        {
            return JsonConvert.DeserializeObject<IList<ChatMessageThreadModel>>(json)
                .Where(x => x.Metadatas.Any(m => m.Key == "TicketNumber" &&
                                                string.Equals(m.Value, job.TicketNumber.ToString(),
                                                    StringComparison.InvariantCultureIgnoreCase)) &&
                            x.Metadatas.Any(m => m.Key == "Applicator" &&
                                                 string.Equals(m.Value, userId.ToString(),
                                                     StringComparison.InvariantCultureIgnoreCase)) &&
                            x.Metadatas.Any(m => m.Key == "FieldUuid" &&
                                                 string.Equals(m.Value, job.FieldUUID.ToString(),
                                                     StringComparison.InvariantCultureIgnoreCase)) &&
                            x.Participants.Any(p => p.UserId == userId));
        }

        private ServiceResponseEntity<ChatMessageThreadEntity> UpdateMessagesWithData(
            ServiceResponseEntity<ChatMessageThreadEntity> serviceResponseEntity)
        {
            if (!(serviceResponseEntity?.ResponseEntity?.Messages?.Count > 0))
            {
                return serviceResponseEntity;
            }

            // add the date title messages and set the sender
            serviceResponseEntity.ResponseEntity.Messages = ChatMessageHelper.GetMessagesWithDateTitle(
                serviceResponseEntity.ResponseEntity.Messages,
                serviceResponseEntity.ResponseEntity.Participants,
                _dateTimeProvider.Now,
                _applicationContextService.User.Id);
            return serviceResponseEntity;
        }

        private async Task<ServiceResponseEntity<ChatMessageThreadEntity>> GetAsync(Guid id)
        {
            var serviceResponseEntity = ApiServiceHelper.Convert<ChatMessageThreadModel, ChatMessageThreadEntity>(
                await _chatThreadWrapper
                    .GetAsync(id)
                    .ConfigureAwait(false), _loggingService, _mapper.Map<ChatMessageThreadEntity>);
            return UpdateMessagesWithData(serviceResponseEntity);
        }

        private async Task<int> GetUnreadMessagesCountAsync(Guid messageThreadId)
        {
            var serviceResponseEntity = await GetAsync(messageThreadId);
            return serviceResponseEntity?.ResponseEntity?.Messages?.Count(
                m => m.Type == ChatMessageType.Incoming && !m.IsRead) ?? 0;
        }

        public async Task<ServiceResponseEntity<IList<ChatMessageThreadEntity>>> GetAsync(IBlendJobBaseEntity job)
        {
            var serviceResponseEntity =
                ApiServiceHelper.Convert<IList<ChatMessageThreadModel>, IList<ChatMessageThreadEntity>>(
                    await _chatThreadWrapper
                        .GetAsync()
                        .ConfigureAwait(false), _loggingService,
                    threads => threads.Select(x => _mapper.Map<ChatMessageThreadModel,
                        ChatMessageThreadEntity>(x)).ToList(),
                    json => FilterThreads(job, json, _applicationContextService.User.Id).ToList());

            return serviceResponseEntity;
        }

        public async Task<int> GetUnreadMessageCountAsync(IBlendJobBaseEntity job)
        {
            var serviceResponseEntity = await GetAsync(job);
            return !(serviceResponseEntity?.ResponseEntity?.Count > 0)
                ? 0
                : (await Task.WhenAll(serviceResponseEntity.ResponseEntity.Select(chatMessageThread =>
                        GetUnreadMessagesCountAsync(chatMessageThread.Id))))
                    .Sum(t => t);
        }
    }
}
