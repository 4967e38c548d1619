/*
 * Calls the blend-job API through _blendJobWrapper and turns each reply into a
 * ServiceResponseEntity while keeping a shared cached job list in step. Most calls handle the
 * reply the same way: a null reply becomes an empty ApiResponseEntity, a failed status code is
 * logged, and JSON is deserialized only on success. GetAsync() fills _blendJobContext.BlendJobs,
 * which DeleteAsync reads to widen a delete to every job on the same ticket and which
 * UpdateAsync(int, …) patches after each job-level save. The entity-based UpdateAsync picks a
 * ticket-level or job-level save from applicator permissions, and after an accepted ticket save it
 * waits for a real-time message or polls until the job reads Completed.
 */
using Apply.Base.Helpers;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Exceptions;
using Apply.Core.Models;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;
using AutoMapper;
using Newtonsoft.Json;
using Prism.Common;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Apply.Jobs.Services
{
    public class BlendJobService : IBlendJobService
    {
        #region --- Private Members ---
        private readonly IBlendJobWrapper _blendJobWrapper;
        private readonly ILoggingService _loggingService;
        private readonly IApplicationContextService _applicationContextService;
        /// <summary>
        /// Shared state across calls: BlendJobs is replaced by GetAsync(), patched by
        /// UpdateAsync(int, …) and read by DeleteAsync, so a delete made before any list load
        /// cannot find sibling jobs.
        /// </summary>
        private readonly IBlendJobContext _blendJobContext;
        private readonly IDispatchPriorityService _dispatchPriorityService;
        private readonly IMapper _mapper;
        private readonly IRealTimeCommunicationService _realTimeCommunicationService;
        #endregion

        #region --- Public Properties ---
        /// <summary>
        /// Reads straight through to the context on each access, so it reflects whatever job the
        /// context currently holds as in progress.
        /// </summary>
        public BlendJobEntity InProcessJob => _blendJobContext.BlendJobInProgress;
        #endregion

        #region --- Constructors ---
        public BlendJobService(
            IBlendJobWrapper blendJobApiWrapper,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IBlendJobContext blendJobContext,
            IDispatchPriorityService dispatchPriorityService,
            IRealTimeCommunicationService realTimeCommunicationService,
            IMapper mapper)
        {
            _blendJobWrapper = blendJobApiWrapper;
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _blendJobContext = blendJobContext;
            _dispatchPriorityService = dispatchPriorityService;
            _mapper = mapper;
            _realTimeCommunicationService = realTimeCommunicationService;
        }
        #endregion

        #region --- Private Methods ---
        /// <summary>
        /// Updates the state of the application.
        /// </summary>
        /// <param name="blendJobs">The blend jobs.</param>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <param name="jobStatus">The job status.</param>
        /// <returns></returns>
        private static System.Collections.Generic.IList<SolroRiaJobEntity> UpdateApplicationState(
            System.Collections.Generic.IList<SolroRiaJobEntity> blendJobs,
            int uniqueId,
            JobStatus jobStatus)
        {
            // Only the first job with a matching UniqueId is changed; a null list or no match
            // returns the list untouched, so callers can assign the result back unconditionally.
            var nonAggregateJob = blendJobs?.FirstOrDefault(x => x.UniqueId == uniqueId);

            if (nonAggregateJob != null)
            {
                // The cached entity stores status as a string, so the enum is turned into its
                // string value through JobStatusHelper.
                nonAggregateJob.Status = JobStatusHelper.GetJobStatusValue(jobStatus);
            }

            return blendJobs;
        }

        /// <summary>
        /// Gets the completed blend field.
        /// </summary>
        /// <param name="blendField">The blend field.</param>
        private static void GetCompletedBlendField(BlendFieldModel blendField)
        {
            if (blendField == null)
            {
                return;
            }

            // The date is the local calendar day, while the time of day is passed through
            // DateTimeHelper.ToServerTime before it is stored.
            blendField.CompletedDate = DateTime.Today;
            blendField.CompletedTime = DateTimeHelper
                .ToServerTime(DateTime.Now.TimeOfDay);
        }

        /// <summary>
        /// Gets the solroria jobs.
        /// </summary>
        /// <param name="apiResponse">The API response.</param>
        /// <param name="afterFunction">The after function.</param>
        /// <returns></returns>
        private SolroRiaJobEntity[] GetSolroRiaJobs(
            ApiResponseEntity apiResponse,
            Action<BlendJobResponseModel, SolroRiaJobEntity> afterFunction)
        {
            // The reply is a paged wrapper; only its Data items are mapped, and afterFunction runs
            // on each mapped entity once AutoMapper has filled it.
            var paginationResponse = JsonConvert.DeserializeObject<PaginationResponseModel<BlendJobResponseModel>>(apiResponse.ApiResponseContent);

            // Sorting on JobNumber == 0 puts false before true, so numbered jobs come first and
            // unnumbered ones last; job numbers 3, 0, 1 become 1, 3, 0, with ties broken by ticket
            // number. A missing page or Data yields an empty array, never null.
            return paginationResponse?.Data
                ?.Select(x => _mapper.Map<BlendJobResponseModel, SolroRiaJobEntity>(x, opts => opts.AfterMap(afterFunction)))
                .OrderBy(x => x?.JobNumber == 0)
                .ThenBy(x => x.JobNumber)
                .ThenBy(x => x.TicketNumber)
                .ToArray()
                ?? Array.Empty<SolroRiaJobEntity>();
        }

        /// <summary>
        /// Gets the object
        /// </summary>
        /// <param name="ticketNumber">The ticket number.</param>
        /// <param name="predicate">The predicate.</param>
        /// <returns></returns>
        private async Task<ServiceResponseEntity<SolroRiaJobEntity>> GetAsync(
            int ticketNumber,
            Func<BlendFieldModel, bool> predicate)
        {
            // Shared by both public ticket lookups, which differ only in the predicate used to
            // pick the blend field from the ticket.
            var apiResponse = await _blendJobWrapper.GetAsync(ticketNumber);

            if (apiResponse == null)
            {
                return new ServiceResponseEntity<SolroRiaJobEntity>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            if (!apiResponse.IsSuccessStatusCode)
            {
                _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));
                return new ServiceResponseEntity<SolroRiaJobEntity>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = null
                };
            }

            var blendTicket = JsonConvert.DeserializeObject<BlendTicketModel>(apiResponse.ApiResponseContent);

            if (blendTicket == null)
            {
                return new ServiceResponseEntity<SolroRiaJobEntity>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            // Only the first blend split is used; a ticket with no splits throws instead of
            // returning a failed response, so callers must be ready for the exception.
            var blendSplit = blendTicket.BlendSplits?.FirstOrDefault()
                ?? throw new ArgumentNullException(
                    nameof(blendTicket.BlendSplits),
                    "There are no blend splits on this ticket");

            // The first field the predicate accepts is converted; no match also throws, naming the
            // ticket number in the message.
            var blendField = blendTicket.BlendFields?.FirstOrDefault(predicate)
                ?? throw new ArgumentNullException(
                    nameof(blendTicket.BlendFields),
                   $"There is no blend field with matching requested condition on ticket {ticketNumber}");

            // The job entity is built from the chosen field, the first split and the whole ticket
            // together.
            return new ServiceResponseEntity<SolroRiaJobEntity>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = BlendMappingHelper.Convert(blendField, blendSplit, blendTicket)
            };
        }

        /// <summary>
        /// Sets the sky dispatch job number and is re assignable.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="entity">The entity.</param>
        private void SetSkyDispatchJobNumberAndIsReassignable(BlendJobResponseModel model, SolroRiaJobEntity entity)
        {
            // Runs as an AfterMap step, so entity.Status is already mapped when read below; for
            // any other applicator type, or a job with no assignment, the mapped values are left
            // as they are.
            if (_applicationContextService.ApplicatorPermission.ApplicatorType != ApplicatorType.Sky
                || model.JobAssignment == null)
            {
                return;
            }

            // The current applicator counts as self-assigned when it is the primary on the
            // assignment.
            bool isSelfAssigned =
                model.JobAssignment.Primary.Id == _applicationContextService.ApplicatorPermission.Id;

            // Reassignment is offered only to the primary, only when at least one secondary
            // exists, and only while the job is Ready or On Hold.
            entity.IsReassignable = isSelfAssigned
                && model.JobAssignment.Secondary.Count > 0
                && (entity.Status == "Ready" || entity.Status == "On Hold");

            // The primary takes its own job order number; a secondary takes the number from its
            // own secondary entry, and if it has none the mapped JobNumber stays.
            int? jobNumberCreds = isSelfAssigned
                ? model.JobAssignment.Primary.JobOrderNumber
                : model.JobAssignment.Secondary?.FirstOrDefault(j => j.Id == _applicationContextService.ApplicatorPermission.Id)?.JobOrderNumber;

            if (jobNumberCreds != null)
            {
                entity.JobNumber = jobNumberCreds.Value;
            }
        }

        /// <summary>
        /// Gets the blend jobs with dispatch priority.
        /// </summary>
        /// <param name="blendJobs">The blend jobs.</param>
        /// <param name="dispatchPriorities">The dispatch priorities.</param>
        /// <returns></returns>
        private static SolroRiaJobEntity[] GetBlendJobsWithDispatchPriority(
            SolroRiaJobEntity[] blendJobs,
            System.Collections.Generic.ICollection<DispatchPriorityEntity> dispatchPriorities)
        {
            // Nothing changes when there are no priorities or no jobs; the array is edited in
            // place and the same instance is returned.
            if (dispatchPriorities?.Count > 0
                && blendJobs.Any())
            {
                // Jobs whose Priority already equals a known label are skipped; the rest are
                // looked up by their dispatch priority number.
                foreach (var job in blendJobs.Where(x => !dispatchPriorities.Any(y => string.Equals(y.Label, x.Priority))))
                {
                    // A job whose number matches no priority keeps its current Priority value.
                    var dispatchPriority = dispatchPriorities
                        .FirstOrDefault(x => string.Equals(x.Number, job.DispatchPriorityNumber));

                    if (dispatchPriority != null)
                    {
                        job.Priority = dispatchPriority.Label;
                    }
                }
            }

            return blendJobs;
        }

        /// <summary>
        /// Gets the delete service response.
        /// </summary>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <param name="jobAssignmentId">The job assignment identifier.</param>
        /// <returns></returns>
        private async Task<ServiceResponseEntity<bool>> GetDeleteServiceResponseAsync(int uniqueId, Guid? jobAssignmentId)
        {
            // Used for both single and multi-job deletes; a true ResponseEntity means only that
            // the API returned a success status.
            var apiResponse = await _blendJobWrapper.DeleteAsync(uniqueId, jobAssignmentId);

            if (apiResponse == null)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = false
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = true
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));
            return new ServiceResponseEntity<bool>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = false
            };
        }
        #endregion

        #region --- Public Methods ---
        /// <summary>
        /// Gets the calculated line items asynchronous.
        /// </summary>
        /// <param name="lineItems">The line items.</param>
        /// <param name="jobAcres">The job acres.</param>
        /// <param name="calculatedBy">The calculated by.</param>
        /// <returns>
        /// The recalculated line items (rates, costs, etc...).</returns>
        public async Task<ServiceResponseEntity<System.Collections.Generic.IList<BlendLineItemModel>>> GetCalculatedLineItemsAsync(
            System.Collections.Generic.IList<BlendLineItemModel> lineItems,
            double jobAcres,
            LineItemCalculatedBy calculatedBy)
        {
            // Line items go to the API as JSON together with acres and the calculation mode; the
            // recalculated list comes back in place of the original.
            var apiResponse = await _blendJobWrapper.RecalculateBlendLineItemAsync(JsonConvert.SerializeObject(lineItems), jobAcres, calculatedBy);

            if (apiResponse == null)
            {
                // On a null or failed reply the caller's own list is returned unchanged, so the UI
                // can keep showing its current values.
                return new ServiceResponseEntity<System.Collections.Generic.IList<BlendLineItemModel>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = lineItems
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                var recalculatedItems = JsonConvert.DeserializeObject<System.Collections.Generic.List<BlendLineItemModel>>(apiResponse.ApiResponseContent);

                return new ServiceResponseEntity<System.Collections.Generic.IList<BlendLineItemModel>>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = recalculatedItems
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));
            return new ServiceResponseEntity<System.Collections.Generic.IList<BlendLineItemModel>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = lineItems
            };
        }

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ServiceResponseEntity<System.Collections.Generic.IList<SolroRiaJobEntity>>> GetAsync()
        {
            // Dispatch priorities are requested before the job list is awaited so the two requests
            // run at the same time; the priority task is awaited only on the success path.
            var getDispatchPrioritiesTask = _dispatchPriorityService.GetAsync();

            var apiResponse = await _blendJobWrapper.GetAsync();

            if (apiResponse == null)
            {
                return new ServiceResponseEntity<System.Collections.Generic.IList<SolroRiaJobEntity>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                // SetSkyDispatchJobNumberAndIsReassignable runs on each job after mapping, before
                // priority labels are filled in.
                var blendJobs = GetSolroRiaJobs(apiResponse, SetSkyDispatchJobNumberAndIsReassignable);
                var dispatchPriorities = await getDispatchPrioritiesTask;

                // A failed or null priority reply passes null, which leaves the job priorities as
                // mapped.
                var jobsWithDispatchPriority = GetBlendJobsWithDispatchPriority(blendJobs, dispatchPriorities?.ResponseEntity);

                // Replacing the cache here is what later deletes and job-level updates look up by
                // UniqueId.
                _blendJobContext.BlendJobs = jobsWithDispatchPriority;

                return new ServiceResponseEntity<System.Collections.Generic.IList<SolroRiaJobEntity>>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = jobsWithDispatchPriority
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));
            return new ServiceResponseEntity<System.Collections.Generic.IList<SolroRiaJobEntity>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="ticketNumber">The ticket number.</param>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <returns></returns>
        public async Task<ServiceResponseEntity<SolroRiaJobEntity>> GetAsync(int ticketNumber, int uniqueId)
        {
            // Selects the blend field whose UniqueId matches.
            return await GetAsync(ticketNumber, x => x.UniqueId == uniqueId);
        }

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="ticketNumber">The ticket number.</param>
        /// <param name="fieldUuid">The field uuid.</param>
        /// <returns></returns>
        public async Task<ServiceResponseEntity<SolroRiaJobEntity>> GetAsync(int ticketNumber, Guid fieldUuid)
        {
            // Selects the blend field whose Field.Uuid matches; a field with a null Field is not
            // guarded here.
            return await GetAsync(ticketNumber, x => x.Field.Uuid == fieldUuid);
        }

        /// <summary>
        /// Deletes the asynchronous.
        /// </summary>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <returns></returns>
        public async Task<ServiceResponseEntity<bool>> DeleteAsync(int uniqueId, Guid? jobAssignmentId)
        {
            // Without a job assignment id, only the single job is deleted and the cache is not
            // consulted.
            if (jobAssignmentId is null || jobAssignmentId == Guid.Empty)
            {
                return await GetDeleteServiceResponseAsync(uniqueId, jobAssignmentId);
            }

            // The ticket number comes from the cached list, so a job not loaded by GetAsync()
            // falls back to a single delete.
            var ticketNumber = _blendJobContext.BlendJobs?.FirstOrDefault(x => x.UniqueId == uniqueId)?.TicketNumber;

            if (ticketNumber == null)
            {
                return await GetDeleteServiceResponseAsync(uniqueId, jobAssignmentId);
            }

            // Collects every cached job on the same ticket, the requested one included.
            var jobs = _blendJobContext.BlendJobs?.Where(x => x.TicketNumber == ticketNumber.Value).ToArray();

            if (jobs.Length <= 1) //This list will always include this job;
            {
                return await GetDeleteServiceResponseAsync(uniqueId, jobAssignmentId);
            }

            // If any job on the ticket forbids deletion, the exception is thrown before any
            // request is sent, so no job on the ticket is deleted.
            var unDeletableJob = jobs.FirstOrDefault(x => !x.IsDeleteAllowed);
            if (unDeletableJob != null)
            {
                throw new JobDeleteNotAllowedException(unDeletableJob);
            }

            // Each job on the ticket is deleted with its own assignment id, not the one passed in,
            // and all requests run concurrently; for example, jobs 7 and 8 on one ticket are both
            // deleted when either is requested.
            var jobResults = await Task.WhenAll(
                jobs.Select(x => GetDeleteServiceResponseAsync(x.UniqueId, x.JobAssignment.JobAssignmentId)));

            if (jobResults is not null)
            {
                // Success needs every delete to succeed; the first reply is then returned as
                // representative.
                if (jobResults.All(x => x.ResponseEntity))
                {
                    return new ServiceResponseEntity<bool>
                    {
                        ApiResponseEntity = jobResults[0].ApiResponseEntity,
                        ResponseEntity = true
                    };
                }
            }

            // On partial failure the first failing reply is returned so the caller sees an actual
            // error; deletes that already succeeded are not undone.
            return new ServiceResponseEntity<bool>
            {
                ApiResponseEntity = jobResults?.FirstOrDefault(x => x?.ResponseEntity != true)?.ApiResponseEntity,
                ResponseEntity = false
            };
        }

        /// <summary>
        /// Updates the asynchronous.
        /// </summary>
        /// <param name="blendJob">The blend job.</param>
        /// <returns></returns>
        public async Task<ServiceResponseEntity<bool>> UpdateAsync(SolroRiaJobEntity blendJob)
        {
            var legacyBlendTicketRealTimeResponseModel = default(LegacyBlendTicketRealTimeResponseModel);

            // The subscription key combines company id and ticket number, so only update messages
            // for this ticket reach the handler below.
            var subscriptionId = $"{_applicationContextService.User.CompanyId}|BlendTicket|Update|{blendJob.TicketNumber}";

            // Captures the latest real-time message into a local variable that the polling loop
            // checks; parse errors are logged so they do not escape from the callback.
            void OnBlendTicketUpdated(string message)
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(message))
                    {
                        return;
                    }

                    legacyBlendTicketRealTimeResponseModel = JsonConvert.DeserializeObject<LegacyBlendTicketRealTimeResponseModel>(message);
                }
                catch (Exception e)
                {
                    _loggingService.Log(e);
                }
            }

            try
            {
                // A ticket already loaded may be edited only with the loaded-ticket permission; an
                // unloaded ticket is always editable at this step.
                var canEditBlendTicket = !blendJob.ParentBlendTicket.IsLoaded
                                         || _applicationContextService.ApplicatorPermission.CanEditLoadedTicket;

                // A ticket-level save also needs the general edit-ticket permission; without it
                // the code falls back to a job-level update.
                var updateBlendTicket = canEditBlendTicket &&
                                        _applicationContextService.ApplicatorPermission.CanEditTicket;

                // The ticket update body is built before the branch even though only the
                // ticket-level path sends it.
                var jobUpdateRequestModel = BlendMappingHelper.Update(blendJob.ParentBlendTicket, blendJob, false);

                // Subscribing before any request is sent means a message that arrives while the
                // request is in flight is still caught.
                await _realTimeCommunicationService.SubscribeAsync(subscriptionId, OnBlendTicketUpdated);

                if (!updateBlendTicket)
                {
                    // Copies the job status onto the parent field locally, as the job-level
                    // request does not carry the ticket.
                    if (blendJob.ParentBlendField != null)
                    {
                        blendJob.ParentBlendField.DispatchJobStatus = blendJob.Status;
                    }

                    // The job-level path goes through UpdateAsync(int, …), which also patches the
                    // cached job status on success.
                    var aggregationResponse = await UpdateAsync(
                        blendJob.UniqueId,
                        _mapper.Map<SolroRiaJobEntity, BlendJobUpdateRequestModel>(
                            blendJob,
                            t =>
                            {
                                // IsLocked is forced to false on the request regardless of what
                                // the entity mapping produced.
                                t.AfterMap((_, request) => request.IsLocked = false);
                            }
                        ));

                    return aggregationResponse;
                }

                ApiResponseEntity apiResponse;

                // Completing one field of a ticket with several fields uses the multi-field
                // endpoint keyed by that field's Uuid; every other case sends a whole-ticket
                // update.
                if (blendJob.ParentBlendTicket.BlendFields.Count > 1 && blendJob.ParentBlendField?.Field is not null && blendJob.Status == "Completed")
                {
                    apiResponse = await _blendJobWrapper.CompleteMultiFieldJobAsync(
                        blendJob.TicketNumber,
                        blendJob.ParentBlendField.Field.Uuid,
                        JsonConvert.SerializeObject(jobUpdateRequestModel));
                }
                else
                {
                    apiResponse = await _blendJobWrapper.UpdateJobAsync(blendJob.TicketNumber, JsonConvert.SerializeObject(jobUpdateRequestModel));
                }

                if (apiResponse == null)
                {
                    return new ServiceResponseEntity<bool>
                    {
                        ApiResponseEntity = new ApiResponseEntity(),
                        ResponseEntity = false
                    };
                }

                if (apiResponse.IsSuccessStatusCode)
                {
                    // Any success other than 202 Accepted is taken as done at once; 202 means the
                    // server is still processing and the result is confirmed below.
                    if (apiResponse.ResponseCode != HttpStatusCode.Accepted)
                    {
                        return new ServiceResponseEntity<bool>
                        {
                            ApiResponseEntity = apiResponse,
                            ResponseEntity = true
                        };
                    }

                    // The first wait plus up to six polled waits of 10 seconds give at most about
                    // 70 seconds before giving up.
                    await Task.Delay(TimeSpan.FromSeconds(10));

                    string ticketStatus = null;
                    // Stops early once the job reads Completed or a real-time message has arrived;
                    // each pass re-reads the ticket and picks the field by FieldId.
                    for (int i = 0; i <= 5 && ticketStatus != "Completed" && legacyBlendTicketRealTimeResponseModel is null; i++)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(10));
                        var ticketResponse = await GetAsync(blendJob.TicketNumber, j => j.Field?.Id == blendJob.FieldId);

                        ticketStatus = ticketResponse?.ResponseEntity?.Status;
                    }

                    // A real-time message wins over the polled status, and its message or error
                    // text becomes the response content.
                    if (legacyBlendTicketRealTimeResponseModel is not null)
                    {
                        return new ServiceResponseEntity<bool>
                        {
                            ApiResponseEntity = new ApiResponseEntity
                            {
                                ApiResponseContent = legacyBlendTicketRealTimeResponseModel.IsSuccess
                                    ? legacyBlendTicketRealTimeResponseModel.Message
                                    : legacyBlendTicketRealTimeResponseModel.ErrorMessage,
                                IsSuccessStatusCode = legacyBlendTicketRealTimeResponseModel.IsSuccess
                            },
                            ResponseEntity = legacyBlendTicketRealTimeResponseModel.IsSuccess
                        };
                    }

                    // Without a real-time message, the outcome is true only if the last poll read
                    // Completed.
                    return new ServiceResponseEntity<bool>
                    {
                        ApiResponseEntity = apiResponse,
                        ResponseEntity = ticketStatus == "Completed"
                    };
                }

                _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = false
                };
            }
            finally
            {
                // Runs on every exit path, including the job-level early return and any exception,
                // so the handler never outlives this call.
                await _realTimeCommunicationService.UnsubscribeAsync(subscriptionId, OnBlendTicketUpdated);
            }
        }

        /// <summary>
        /// Gets the completed job.
        /// </summary>
        /// <param name="blendJob">The blend job.</param>
        /// <param name="image">The image.</param>
        /// <returns></returns>
        public SolroRiaJobEntity GetCompletedJob(SolroRiaJobEntity blendJob, byte[] image)
        {
            // Changes and returns the same instance the caller passed in; nothing is sent to the
            // API here.
            if (blendJob == null)
            {
                return null;
            }

            // A null image clears any earlier signature instead of keeping it.
            blendJob.ApplicatorSignatureImageAsBase64String = image == null ? null : System.Convert.ToBase64String(image);

            // An end time set already is kept; only an empty one is filled with the current time
            // in hh:mm tt form.
            blendJob.EndTime = string.IsNullOrEmpty(blendJob.EndTime)
                ? StringHelper.ConvertTimeSpanToString(DateTime.Now.TimeOfDay, "hh:mm tt")
                : blendJob.EndTime;

            // Setting Completed here is what makes the entity-based UpdateAsync choose the
            // multi-field completion endpoint when the ticket has several fields.
            blendJob.Status = "Completed";

            // Job is complete.  Assigned device guid needs to be reset.
            blendJob.AssignedDeviceGuid = null;

            // A job with no parent field just skips the field completion stamps.
            GetCompletedBlendField(blendJob.ParentBlendField);

            return blendJob;
        }

        /// <summary>
        /// Gets the attachments asynchronous.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public async Task<ServiceResponseEntity<System.Collections.Generic.IEnumerable<LegacyAttachmentEntity>>> GetAttachmentsAsync(int id)
        {
            var apiResponse = await _blendJobWrapper.GetAttachmentsAsync(id);

            if (apiResponse == null)
            {
                return new ServiceResponseEntity<System.Collections.Generic.IEnumerable<LegacyAttachmentEntity>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                // Select is lazy, so each attachment is converted only when the caller enumerates
                // the result.
                return new ServiceResponseEntity<System.Collections.Generic.IEnumerable<LegacyAttachmentEntity>>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = JsonConvert
                        .DeserializeObject<System.Collections.Generic.IEnumerable<AttachmentModel>>(apiResponse.ApiResponseContent)
                        ?.Select(AttachmentMappingHelper.Convert)
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));
            return new ServiceResponseEntity<System.Collections.Generic.IEnumerable<LegacyAttachmentEntity>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        /// <summary>
        /// Updates the asynchronous.
        /// </summary>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <param name="blendJob">The blend job.</param>
        /// <returns></returns>
        public async Task<ServiceResponseEntity<bool>> UpdateAsync(int uniqueId, BlendJobUpdateRequestModel blendJob)
        {
            // Sends the job-level update keyed by UniqueId; the body is the mapped request
            // serialized to JSON.
            var apiResponse = await _blendJobWrapper.UpdateBlendJobAsync(uniqueId, JsonConvert.SerializeObject(blendJob));

            if (apiResponse == null)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = false
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                // Only after the server accepts the update is the cached job status changed, so a
                // failed save leaves the cache as it was.
                _blendJobContext.BlendJobs = UpdateApplicationState(_blendJobContext.BlendJobs, uniqueId, blendJob.JobStatus);

                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = true
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));
            return new ServiceResponseEntity<bool>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = false
            };
        }
        #endregion
    }
}
