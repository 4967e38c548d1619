/*
 * Reads, locks, completes and updates delivery jobs through the delivery job API wrapper,
 * converting between JSON ticket models and DeliveryJobEntity objects. Reads deserialize the
 * response body and map it with DeliveryMappingHelper. Writes go out in one of two forms: as
 * patch-operation lists through the private UpdateAsync helper, or, when the public UpdateAsync
 * gets a job whose parent ticket is not loaded, as a full serialized ticket body. Completion
 * mutates the passed entity in place, stamping its status and the parent ticket's completed date
 * and time from the injected clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;
using Newtonsoft.Json;

namespace Apply.Jobs.Services
{
    public class DeliveryJobService : IDeliveryJobService
    {
        #region Dependency Injection Constructor

        public DeliveryJobService(
            ILoggingService loggingService,
            IDeliveryJobWrapper deliveryJobWrapper,
            IDateTimeProvider dateTimeProvider)
        {
            _loggingService = loggingService;
            _deliveryJobWrapper = deliveryJobWrapper;
            _dateTimeProvider = dateTimeProvider;
        }

        #endregion

        #region Fields

        private readonly ILoggingService _loggingService;
        private readonly IDeliveryJobWrapper _deliveryJobWrapper;
        /// <summary>
        /// Provides the current time for the completion stamps and the date passed to the mapping
        /// update.
        /// </summary>
        private readonly IDateTimeProvider _dateTimeProvider;

        /// <summary>
        /// Mutates and returns the same instance. The status always becomes Completed, but the
        /// completed date and time are written only when a parent ticket exists. For a dateTime of
        /// 14:30 on some day, CompletedDate gets that day at 00:00 and CompletedTime is built from
        /// the 14:30 time of day through ToServerTime.
        /// </summary>
        private static DeliveryJobEntity GetCompletedDeliveryJob(DeliveryJobEntity deliveryJob, DateTime dateTime)
        {
            if (deliveryJob == null)
            {
                return null;
            }

            deliveryJob.Status = "Completed";

            if (deliveryJob.ParentTicket == null)
            {
                return deliveryJob;
            }

            deliveryJob.ParentTicket.CompletedTime = dateTime.TimeOfDay.ToServerTime();
            deliveryJob.ParentTicket.CompletedDate = dateTime.Date;

            return deliveryJob;
        }

        /// <summary>
        /// Sends a patch list through the wrapper's patch overload, always passing false as the
        /// middle argument. The reply becomes a bool: false for no response or a failure status,
        /// true for success. DeleteAsync, UpdateJobStatusAsync and the loaded-ticket branch of the
        /// public UpdateAsync all go through here.
        /// </summary>
        private async Task<ServiceResponseEntity<bool>> UpdateAsync(
            Guid id, 
            IEnumerable<PatchDocumentModel> patchDocuments)
        {
            var apiResponse = await _deliveryJobWrapper.UpdateAsync(id, false, patchDocuments);
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = false
                };
            }

            // Attempt to update the ticket
            if (apiResponse.IsSuccessStatusCode)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = true
                };
            }

            // Only failure statuses are logged; a null response returns false without logging.
            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<bool>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = false
            };
        }

        #endregion

        #region IDeliveryJobService

        public async Task<ServiceResponseEntity<IEnumerable<DeliveryJobEntity>>> GetAsync()
        {
            var apiResponse = await _deliveryJobWrapper.GetAsync();
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<IEnumerable<DeliveryJobEntity>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            // Attempt to get the deliveries
            if (apiResponse.IsSuccessStatusCode)
            {
                // The list endpoint wraps tickets in a pagination model, and only its Data page is
                // mapped. A null model or null Data leaves ResponseEntity null even though the
                // status was a success.
                var deliveryTickets = JsonConvert.DeserializeObject<PaginationResponseModel<DeliveryTicketModel>>(apiResponse.ApiResponseContent);

                // OrderBy on a bool puts false before true, so non-zero job numbers come first in
                // ascending order, with ties broken by TicketNumber. For example, job numbers 0,
                // 5, 3 come out as 3, 5, 0. The query is deferred, so mapping and sorting run
                // again each time the caller enumerates it.
                return new ServiceResponseEntity<IEnumerable<DeliveryJobEntity>>
                {
                    ApiResponseEntity = apiResponse,

                    // Sort to put any Delivery Jobs with 0 value JobNumbers to the bottom of the list
                    ResponseEntity = deliveryTickets?.Data?.Select(DeliveryMappingHelper.Convert)
                        .OrderBy(x => x?.JobNumber == 0).ThenBy(x => x.JobNumber).ThenBy(x => x.TicketNumber)
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<IEnumerable<DeliveryJobEntity>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        public async Task<ServiceResponseEntity<DeliveryJobEntity>> GetAsync(Guid id)
        {
            var apiResponse = await _deliveryJobWrapper.GetAsync(id);
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<DeliveryJobEntity>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            // Attempt to get the delivery
            if (apiResponse.IsSuccessStatusCode)
            {
                var delivery = JsonConvert.DeserializeObject<DeliveryTicketModel>(apiResponse.ApiResponseContent);

                return new ServiceResponseEntity<DeliveryJobEntity>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = DeliveryMappingHelper.Convert(delivery)
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<DeliveryJobEntity>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        /// <summary>
        /// Makes no delete call. It only sends a patch that removes AssignedDispatchDeviceGuid from
        /// the ticket and returns the patch helper's result.
        /// </summary>
        public async Task<ServiceResponseEntity<bool>> DeleteAsync(Guid id)
        {
            var patchDocuments = new List<PatchDocumentModel>
            {
                new PatchDocumentModel
                {
                    Operation = PatchOperation.Remove,
                    PropertyName = "AssignedDispatchDeviceGuid"
                }
            };

            return await UpdateAsync(id, patchDocuments);
        }

        public async Task<ServiceResponseEntity<bool>> LockAsync(Guid id)
        {
            // Locking uses its own wrapper call instead of a patch, but maps the reply to the same
            // bool outcome as the patch helper.
            var apiResponse = await _deliveryJobWrapper.LockAsync(id);
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = false
                };
            }

            // Attempt to lock the ticket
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

        /// <summary>
        /// Replaces any existing Signature with a Base64 copy of image, or with null when image is
        /// null. It then marks the job completed at the provider's current time. The
        /// SignatureEntity built here sets only Base64String. Returns the instance it was given, or
        /// null for a null job.
        /// </summary>
        public DeliveryJobEntity GetCompletedJob(
            DeliveryJobEntity deliveryJob,
            byte[] image)
        {
            if (deliveryJob == null)
            {
                return null;
            }

            deliveryJob.Signature =
                image == null
                    ? null
                    : new SignatureEntity
                    {
                        Base64String = Convert.ToBase64String(image)
                    };

            return GetCompletedDeliveryJob(deliveryJob, _dateTimeProvider.Now);
        }

        /// <summary>
        /// Update an existing ticket
        /// </summary>
        /// <param name="deliveryJob"></param>
        /// <param name="isLocked"></param>
        /// <returns>ServiceResponseEntity</returns>
        public async Task<ServiceResponseEntity<bool>> UpdateAsync(DeliveryJobEntity deliveryJob, bool isLocked)
        {
            // Unlike the read methods, a null job throws instead of returning a failure response.
            if (deliveryJob == null)
            {
                throw new ArgumentNullException(nameof(deliveryJob));
            }

            // A loaded parent ticket selects the patch path, which also completes the job. A null
            // or unloaded parent ticket falls through to the full-body update below, which is the
            // only path that uses isLocked.
            if (deliveryJob.ParentTicket?.IsLoaded ?? false)
            {
                // Overwrites Status and any completed date and time already on the ticket with
                // values from the current moment.
                deliveryJob = GetCompletedDeliveryJob(deliveryJob, _dateTimeProvider.Now);

                // These lines throw if completion left either value unset. SpecifyKind then
                // relabels each value as UTC without shifting it, so a 14:30 local value is sent
                // as 14:30 UTC.
                deliveryJob.ParentTicket.CompletedTime = deliveryJob.ParentTicket.CompletedTime ?? throw new ArgumentNullException(nameof(deliveryJob.ParentTicket.CompletedTime));
                deliveryJob.ParentTicket.CompletedTime = DateTime.SpecifyKind(deliveryJob.ParentTicket.CompletedTime.GetValueOrDefault(), DateTimeKind.Utc);
                deliveryJob.ParentTicket.CompletedDate = deliveryJob.ParentTicket.CompletedDate ?? throw new ArgumentNullException(nameof(deliveryJob.ParentTicket.CompletedDate));
                deliveryJob.ParentTicket.CompletedDate = DateTime.SpecifyKind(deliveryJob.ParentTicket.CompletedDate.GetValueOrDefault(), DateTimeKind.Utc);

                // Sends seven operations in one request: replace status, signature and signature
                // time; remove the device assignment and LockedBy; write the completed date and
                // time. nameof on a member path yields only the last name, so the property names
                // sent are Signature, LockedBy, CompletedDate and CompletedTime.
                var patchDocuments = new List<PatchDocumentModel>
                {
                    new PatchDocumentModel
                    {
                        Operation = PatchOperation.Replace,
                        PropertyName = "JobStatus",
                        PropertyValue = deliveryJob.Status
                    },
                    new PatchDocumentModel
                    {
                        Operation = PatchOperation.Replace,
                        PropertyName = nameof(DeliveryJobEntity.Signature),
                        PropertyValue = deliveryJob.Signature?.Base64String
                    },
                    new PatchDocumentModel
                    {
                        Operation = PatchOperation.Replace,
                        PropertyName = "SignatureDateTime",
                        PropertyValue = deliveryJob.Signature?.DateTime
                    },
                    new PatchDocumentModel
                    {
                        Operation = PatchOperation.Remove,
                        PropertyName = "AssignedDispatchDeviceGuid"
                    },
                    new PatchDocumentModel
                    {
                        Operation = PatchOperation.Remove,
                        PropertyName = nameof(DeliveryJobEntity.ParentTicket.LockedBy)
                    },
                    new PatchDocumentModel
                    {
                        Operation = PatchOperation.Replace,
                        PropertyName = nameof(DeliveryJobEntity.ParentTicket.CompletedDate),
                        PropertyValue = deliveryJob.ParentTicket.CompletedDate
                    },
                    new PatchDocumentModel
                    {
                        Operation = PatchOperation.Replace,
                        PropertyName = nameof(DeliveryJobEntity.ParentTicket.CompletedTime),
                        PropertyValue = deliveryJob.ParentTicket.CompletedTime
                    }
                };

                return await UpdateAsync(deliveryJob.Id, patchDocuments);
            }

            // Merges the parent ticket and the job into one update model, passing isLocked and
            // today's date from the provider. The model is sent as a serialized JSON body instead
            // of patch operations.
            var deliveryTicketUpdate =
                DeliveryMappingHelper.Update(deliveryJob.ParentTicket, deliveryJob, isLocked, _dateTimeProvider.Now.Date);

            var body = JsonConvert.SerializeObject(deliveryTicketUpdate);

            var apiResponse = await _deliveryJobWrapper.UpdateAsync(deliveryJob.Id, body);
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = false
                };
            }

            // Attempt to update the ticket
            if (apiResponse.IsSuccessStatusCode)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = true
                };
            }

            // As in the other methods, only failure statuses are logged.
            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<bool>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = false
            };
        }

        /// <summary>
        /// Replaces JobStatus with the status exactly as given, without checking its value, through
        /// the shared patch helper.
        /// </summary>
        public async Task<ServiceResponseEntity<bool>> UpdateJobStatusAsync(Guid id, string status)
        {
            var patchDocument = new List<PatchDocumentModel>
            {
                new PatchDocumentModel
                {
                    Operation = PatchOperation.Replace,
                    PropertyValue = status,
                    PropertyName = "JobStatus"
                }
            };

            return await UpdateAsync(id, patchDocument);
        }

        #endregion
    }
}
