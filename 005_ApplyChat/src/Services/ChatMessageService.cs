/*
 * Sends chat messages with optional file attachments, creates or reuses the chat thread for a job
 * between its dispatcher and the current applicator, records the last message a participant has
 * read, and resolves download URLs for stored attachments. Sending uploads attachments first: it
 * requests a batch of pre-signed PUT URLs, uploads each file to storage, and puts the resulting
 * keys on the message model before the message is posted. The whole thread is then fetched again.
 * Thread responses are deserialized from JSON, mapped to entities, and their messages passed
 * through GetMessagesWithDateTitle. SendAsync and CreateThreadAsync log failures and return the
 * exception inside the response instead of throwing.
 */
using Apply.Base.Services.Interfaces;
using Apply.Chat.ApiWrappers.Interfaces;
using Apply.Chat.Base.Helpers;
using Apply.Chat.Factories.Interfaces;
using Apply.Chat.Services.Interfaces;
using Apply.Core;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;
using Apply.Core.Resources;
using AutoMapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Apply.Chat.Services
{
    public class ChatMessageService : IChatMessageService
    {
        /// <summary>
        /// Every attachment is declared with this generic content type, whatever the actual file
        /// type.
        /// </summary>
        private const string DefaultAttachmentContentType = "application/octet-stream";

        private readonly IApplicationContextService _applicationContextService;
        private readonly IChatMessageWrapper _chatMessageWrapper;
        private readonly IChatThreadWrapper _chatThreadWrapper;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly ILoggingService _loggingService;
        private readonly IMapper _mapper;
        private readonly IS3FileStorageWrapper _s3FileStorageWrapper;
        /// <summary>
        /// Supplies the RequestId that pairs each pre-signed URL returned by the server with its
        /// attachment, so the ids must be distinct for the Single lookup during upload to succeed.
        /// </summary>
        private readonly IGuidGeneratorFactory _guidGenerator;

        public ChatMessageService(IApplicationContextService applicationContextService, IChatMessageWrapper chatMessageWrapper,
            IChatThreadWrapper chatThreadWrapper, IDateTimeProvider dateTimeProvider, ILoggingService loggingService,
            IS3FileStorageWrapper s3FileStorageWrapper, IGuidGeneratorFactory guidGenerator, IMapper mapper)
        {
            _applicationContextService = applicationContextService;
            _chatMessageWrapper = chatMessageWrapper;
            _chatThreadWrapper = chatThreadWrapper;
            _dateTimeProvider = dateTimeProvider;
            _loggingService = loggingService;
            _mapper = mapper;
            _guidGenerator = guidGenerator;
            _s3FileStorageWrapper = s3FileStorageWrapper;
        }

        public async Task<ServiceResponseEntity<ChatMessageThreadEntity>> SendAsync(Guid threadId, string message,
            ICollection<SkyAttachmentEntity> attachments)
        {
            // Declared outside the try so the catch can return the last response received, whether
            // from the send or from the thread fetch.
            ApiResponseEntity apiResponse = null;
            try
            {
                var chatMessageModel = new ChatMessageModel { Text = message, MessageThreadId = threadId };
                // A null or empty attachment collection skips the upload step entirely.
                if (attachments?.Count > 0)
                {
                    // Upload failures throw here and land in the catch, so the message is never
                    // posted without its attachments.
                    chatMessageModel.Attachments = await GetUploadedAttachmentsAsync(threadId, attachments);
                }

                apiResponse = await _chatMessageWrapper.SendAsync(chatMessageModel);
                // Success needs both a success status code and a body equal to "true", ignoring
                // case; a 200 whose body is "false" or empty is treated as a failure.
                if (!("true".Equals(apiResponse?.ApiResponseContent, StringComparison.OrdinalIgnoreCase) && apiResponse?.IsSuccessStatusCode == true))
                {
                    throw new Exception($"ChatMessageService.SendAsync - Unable to create a ChatMessage (ThreadId: {threadId}, Content: {message}) | StatusCode: {apiResponse?.ResponseCode}, Content: {apiResponse?.ApiResponseContent?.LimitTo(50)} ");
                }

                // Posting a message does not return the thread, so the full thread is fetched
                // again to give the caller its updated message list.
                apiResponse = await _chatThreadWrapper.GetAsync(threadId);
                if (apiResponse?.IsSuccessStatusCode == true)
                {
                    return UpdateMessagesWithData(new ServiceResponseEntity<ChatMessageThreadEntity>
                    {
                        ApiResponseEntity = apiResponse,
                        ResponseEntity = _mapper.Map<ChatMessageThreadEntity>(JsonConvert.DeserializeObject<ChatMessageThreadModel>(apiResponse.ApiResponseContent))
                    });
                }

                throw new Exception($"ChatMessageService.SendAsync - StatusCode: {apiResponse?.ResponseCode}, Content: {apiResponse?.ApiResponseContent?.LimitTo(50)} ");
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                return new ServiceResponseEntity<ChatMessageThreadEntity>
                {
                    ApiResponseEntity = apiResponse,
                    Exception = ex
                };
            }
        }

        public async Task<ServiceResponseEntity<ChatMessageThreadEntity>> CreateThreadAsync(IBlendJobBaseEntity job, UserEntityBase dispatcher)
        {
            ApiResponseEntity apiResponseEntity = null;
            try
            {
                // Validation failures surface as exceptions, which the catch logs and returns in
                // the response.
                if (!IsValid(job))
                {
                    throw new Exception($"Job is not valid (TicketNumber: {job?.TicketNumber}, UniqueId:{job?.UniqueId})");
                }

                if (dispatcher == null)
                {
                    throw new Exception("Dispatcher could not be null");
                }

                // The server returns the existing thread of the same job and participants, or a new one.
                apiResponseEntity = await _chatThreadWrapper.CreateAsync(CreateChatMessageThread(job, dispatcher));
                // A non-success status is turned into an exception so it is logged and returned
                // the same way as any other failure.
                return apiResponseEntity?.IsSuccessStatusCode == true
                    ? UpdateMessagesWithData(
                        new ServiceResponseEntity<ChatMessageThreadEntity>
                        {
                            ApiResponseEntity = apiResponseEntity,
                            ResponseEntity = _mapper.Map<ChatMessageThreadEntity>(JsonConvert.DeserializeObject<ChatMessageThreadModel>(apiResponseEntity.ApiResponseContent))
                        })
                    : throw new Exception("Server didnt respond to CreateThreadAsync");
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                return new ServiceResponseEntity<ChatMessageThreadEntity>
                {
                    ApiResponseEntity = apiResponseEntity,
                    Exception = ex
                };
            }
        }

        /// <summary>
        /// Null entries are skipped, so the result can be shorter than the input; Task.WhenAll
        /// keeps the order of the remaining entries. A null list and an empty list both throw
        /// ArgumentNullException, and the lookups run concurrently.
        /// </summary>
        public async Task<(string FileName, string DownloadUrl)[]> GetDownloadUrlsAsync(IList<SkyAttachmentEntityBase> attachments)
        {
            if (attachments?.Count > 0)
            {
                return await Task.WhenAll(attachments.Where(x => x != null).Select(GetPreSignedUrlAsync));
            }
            throw new ArgumentNullException(nameof(attachments));
        }

        public async Task<ServiceResponseEntity<bool>> UpdateLastReadyAsync(Guid participantId, Guid lastReadMessageId)
        {
            // The patch replaces LastReadMessageId and also rewrites the participant's Name with
            // the current applicator name. This call has no try/catch, so exceptions from the
            // wrapper reach the caller.
            var response = await _chatMessageWrapper.UpdateLastReadyAsync(participantId, new[]
            {
                new PatchDocumentModel { Operation = PatchOperation.Replace, PropertyName = "LastReadMessageId", PropertyValue = lastReadMessageId },
                new PatchDocumentModel { Operation = PatchOperation.Replace, PropertyName = "Name", PropertyValue = GetApplicatorName() },
            });

            // A null response gives false, as does any non-success status.
            return new ServiceResponseEntity<bool>
            {
                ApiResponseEntity = response,
                ResponseEntity = response?.IsSuccessStatusCode ?? false,
            };
        }

        /// <summary>
        /// Never throws for a failed lookup: a failed or empty response yields the file name paired
        /// with a null URL.
        /// </summary>
        private async Task<(string FileName, string DownloadUrl)> GetPreSignedUrlAsync(SkyAttachmentEntityBase attachment)
        {
            // An attachment with an empty Id has no server-side record, so no URL is requested and
            // its URL is null.
            if (attachment.Id == Guid.Empty)
            {
                return (attachment.FileName, default);
            }

            var apiResponse = await _chatMessageWrapper.GeneratePreSignedUrlAsync(attachment.Id);
            // The body is a JSON-encoded string, so it is deserialized to remove the surrounding
            // quotes rather than used as is.
            return apiResponse?.IsSuccessStatusCode == true && !string.IsNullOrWhiteSpace(apiResponse.ApiResponseContent)
                ? (attachment.FileName, JsonConvert.DeserializeObject<string>(apiResponse.ApiResponseContent))
                : (attachment.FileName, default);
        }

        private async Task<List<ChatAttachmentModel>> GetUploadedAttachmentsAsync(Guid messageThreadId, ICollection<SkyAttachmentEntity> attachments)
        {
            if (!(attachments?.Count > 0))
            {
                return new List<ChatAttachmentModel>();
            }

            // ToArray materializes the requests once, so each RequestId is generated exactly once.
            // Left deferred, every enumeration would call NewGuid again, and the ids sent to the
            // server would no longer match the ones searched at upload time.
            var preSignedUrlRequestModels = attachments.Select(x => new GeneratePreSignedUrlRequestModel
            {
                Title = x.FileName,
                ContentType = DefaultAttachmentContentType,
                RequestId = _guidGenerator.NewGuid(),
                Attachment = x,
            }).ToArray();

            var apiResponse = await _chatMessageWrapper.GeneratePreSignedUrlAsync(messageThreadId, preSignedUrlRequestModels);
            // A failed or empty pre-signed URL response is treated as an error, so the message
            // is not sent without its attachments.
            if (!(apiResponse?.IsSuccessStatusCode == true && !string.IsNullOrWhiteSpace(apiResponse.ApiResponseContent)))
            {
                throw new Exception($"ChatMessageService.GetUploadedAttachmentsAsync - Unable to get pre-signed URLs (ThreadId: {messageThreadId}) | StatusCode: {apiResponse?.ResponseCode}, Content: {apiResponse?.ApiResponseContent?.LimitTo(50)} ");
            }

            // Each returned entry carries its originating request, whose RequestId links it back
            // to the local attachment.
            var preSignedPutUrls = JsonConvert.DeserializeObject<IList<PreSignedPutUrlModel>>(apiResponse.ApiResponseContent);
            // Uploads run concurrently and are matched by id, not by position. For example, files
            // A and B get ids r1 and r2; if the server returns r2 then r1, each upload still finds
            // its own request. Single throws when an id matches no request or more than one.
            var apiUploadResponses = await Task.WhenAll(preSignedPutUrls.Select(model => _s3FileStorageWrapper.UploadAsync(model.Url, preSignedUrlRequestModels.Single(x => x.RequestId == model.Request.RequestId))));
            // If any single upload fails, no attachment models are returned at all; an exception
            // is thrown instead, so the message is not sent with its text alone or with a partial
            // set of files.
            return apiUploadResponses.All(x => x.IsSuccessStatusCode)
                ? preSignedPutUrls.Select(x => new ChatAttachmentModel
                {
                    Title = x.Request.Title,
                    Type = x.Request.ContentType,
                    Key = x.Key,
                    CreatedBy = _applicationContextService.User.Id,
                    CreatedAt = _dateTimeProvider.Now
                }).ToList()
                : throw new Exception($"ChatMessageService.GetUploadedAttachmentsAsync - Unable to upload attachments (ThreadId: {messageThreadId})");
        }

        /// <summary>
        /// Threads with no messages, or missing messages, are returned unchanged. Otherwise the
        /// list is replaced by the result of GetMessagesWithDateTitle, given the participants, the
        /// current time and the current user's id.
        /// </summary>
        private ServiceResponseEntity<ChatMessageThreadEntity> UpdateMessagesWithData(
            ServiceResponseEntity<ChatMessageThreadEntity> serviceResponseEntity)
        {
            if (serviceResponseEntity?.ResponseEntity?.Messages?.Count > 0)
            {
                serviceResponseEntity.ResponseEntity.Messages = serviceResponseEntity.ResponseEntity?.Messages.GetMessagesWithDateTitle(
                    serviceResponseEntity.ResponseEntity.Participants, _dateTimeProvider.Now, _applicationContextService.User.Id);
            }
            return serviceResponseEntity;
        }

        /// <summary>
        /// Builds exactly two participants, the dispatcher first and then the current user under
        /// the applicator name. The metadata records the ticket number, the field UUID and both
        /// user ids; the module is fixed to "Dispatch" and the company comes from the current user.
        /// </summary>
        private ChatMessageThreadModel CreateChatMessageThread(IBlendJobBaseEntity job, UserEntityBase dispatcher)
        {
            var chatMessageThreadModel = new ChatMessageThreadModel
            {
                Title = string.Format(LabelsAndPlaceHolders.MessageThreadTitle, job.TicketNumber),
                Module = "Dispatch",
                CompanyId = _applicationContextService.User.CompanyId,
                Participants = new[]
                {
                    new ChatMessageParticipantModel { UserId = dispatcher.Id, Name = dispatcher.Name },
                    new ChatMessageParticipantModel { UserId = _applicationContextService.User.Id, Name = GetApplicatorName() },
                },
                Metadatas = new[]
                {
                    new ChatMessageMetadataModel {Key = "TicketNumber", Value = job.TicketNumber.ToString()},
                    new ChatMessageMetadataModel {Key = "FieldUuid", Value = job.FieldUUID.ToString()},
                    new ChatMessageMetadataModel {Key = "Dispatcher", Value = dispatcher.Id.ToString()},
                    new ChatMessageMetadataModel {Key = "Applicator", Value = _applicationContextService.User.Id.ToString()},
                }
            };
            return chatMessageThreadModel;
        }

        /// <summary>
        /// Prefers the applicator permission name and falls back to the user's name when that name
        /// is null or whitespace.
        /// </summary>
        private string GetApplicatorName() =>
            string.IsNullOrWhiteSpace(_applicationContextService.ApplicatorPermission.Name)
                ? _applicationContextService.User.Name
                : _applicationContextService.ApplicatorPermission.Name;

        /// <summary>
        /// Checks in order: null job, TicketNumber above zero, UniqueId above zero, then a
        /// FieldUUID that is neither null nor empty. The first failing check throws, and the method
        /// either returns true or throws. For example, a job with TicketNumber 0 and UniqueId 0
        /// throws an ArgumentException naming TicketNumber.
        /// </summary>
        private static bool IsValid(IBlendJobBaseEntity job)
        {
            return job == null
                ? throw new ArgumentNullException(nameof(job))
                : job.TicketNumber <= 0
                    ? throw new ArgumentException(string.Format(Messages.InvalidValue, job.TicketNumber), nameof(job.TicketNumber))
                    : job.UniqueId <= 0
                        ? throw new ArgumentException(string.Format(Messages.InvalidValue, job.UniqueId), nameof(job.UniqueId))
                        : (job.FieldUUID == null || job.FieldUUID == Guid.Empty)
                            ? throw new ArgumentException(string.Format(Messages.InvalidValue, job.FieldUUID), nameof(job.FieldUUID))
                            : true;
        }
    }
}
