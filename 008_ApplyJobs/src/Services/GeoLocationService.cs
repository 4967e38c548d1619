/*
 * Looks up geographic locations for a job through the geolocation wrapper and returns the job with
 * those locations attached. GetJobWithLocationAsync builds one request from the job, GetAsync
 * sends it URL-encoded, deserializes the JSON reply and maps it to GeoLocationEntity items, and
 * GetServiceResponseEntity merges the result into the job. A 404 reply counts as success and
 * leaves the job unchanged. Other failures are logged and the job is returned with the failing API
 * response. The list overload of GetServiceResponseEntity applies the same rules to many jobs that
 * share one location list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Common;
using Apply.Jobs.Services.Interfaces;
using Newtonsoft.Json;
using Apply.Core.Constants;

namespace Apply.Jobs.Services
{
	public partial class GeoLocationService : IGeoLocationService
	{
		private readonly ILoggingService _loggingService;
		private readonly IGeoLocationWrapper _geoLocationWrapper;

		public GeoLocationService(IGeoLocationWrapper geoLocationWrapper, ILoggingService loggingService)
		{
			_loggingService = loggingService;
			_geoLocationWrapper = geoLocationWrapper;
		}

		/// <summary>
		/// Always sends a one-element request array, so the location list passed to
		/// GeoLocationHelper.GetJobWithLocation belongs to this job alone.
		/// </summary>
		public async Task<ServiceResponseEntity<T>> GetJobWithLocationAsync<T>(T job) where T : JobBaseEntity
		{
			var geoLocationRequests = GeoLocationHelper.GetGeoLocationRequest(job);
			var locationsServiceResponseEntity = 
				await GetAsync(new[] { geoLocationRequests });

			return GetServiceResponseEntity(job, locationsServiceResponseEntity);
		}

		/// <summary>
		/// Starts from an empty ApiResponseEntity and a null result, which is what comes back when
		/// there are no requests or the wrapper returns null.
		/// </summary>
		private async Task<ServiceResponseEntity<IList<GeoLocationEntity>>> GetAsync(ICollection<GeoLocationRequestModel> geoLocationRequests)
		{
			var serviceResponse =
				new ServiceResponseEntity<IList<GeoLocationEntity>>
				{
					ApiResponseEntity = new ApiResponseEntity(),
					ResponseEntity = null
				};

			// A null collection makes the null-conditional comparison false, so no call is made.
			if (geoLocationRequests?.Count > 0)
			{
				//Encode request values to stay within GET request character count limits
				var apiResponseEntity = 
					await _geoLocationWrapper.GetLocationsAsync(
						StringHelper.GetUriEncodedString(geoLocationRequests, AppConstants.MaxSafeUrlLength));

				if (apiResponseEntity != null)
				{
					// A success status with empty content takes the else branch. It is logged,
					// since its code is not NotFound, and it keeps a null ResponseEntity.
					if (apiResponseEntity.IsSuccessStatusCode && 
						!string.IsNullOrEmpty(apiResponseEntity.ApiResponseContent))
					{
						var geoLocationEntities =
							JsonConvert.DeserializeObject<List<GeoLocationModel>>(apiResponseEntity.ApiResponseContent);
						serviceResponse.ApiResponseEntity = apiResponseEntity;
						serviceResponse.ResponseEntity = geoLocationEntities.Select(
							LocationMappingHelper.Convert
						).ToArray();
					}
					else
					{
						// A 404 means no location was found rather than an error, so it is not
						// logged and GetServiceResponseEntity turns it into success.
						if (apiResponseEntity.ResponseCode != HttpStatusCode.NotFound)
						{
							_loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponseEntity));
						}
						serviceResponse.ApiResponseEntity = apiResponseEntity;
					}
				}
			} 

			return serviceResponse;
		}

		/// <summary>
		/// The first branch needs both a success status and a non-null list. An empty list still
		/// passes here and is handed to GeoLocationHelper.
		/// </summary>
		private static ServiceResponseEntity<T> GetServiceResponseEntity<T>(
			T job, ServiceResponseEntity<IList<GeoLocationEntity>> locationsServiceResponseEntity) 
			where T : JobBaseEntity
		{
			if ((locationsServiceResponseEntity?.ApiResponseEntity?.IsSuccessStatusCode ?? false)
				&& locationsServiceResponseEntity.ResponseEntity != null)
			{
				return new ServiceResponseEntity<T>
				{
					ApiResponseEntity = locationsServiceResponseEntity.ApiResponseEntity,
					ResponseEntity = GeoLocationHelper.GetJobWithLocation(job,
						locationsServiceResponseEntity.ResponseEntity)
				};
			}

			// The 404 reply is swapped for a new successful ApiResponseEntity, so callers see
			// success with the job as it was.
			if (locationsServiceResponseEntity?.ApiResponseEntity?.ResponseCode == HttpStatusCode.NotFound)
			{
				return new ServiceResponseEntity<T>
				{
					ApiResponseEntity = new ApiResponseEntity { IsSuccessStatusCode = true},
					ResponseEntity = job
				};
			}
		
			// Covers every other case, including the empty default from GetAsync: the job comes
			// back unchanged with the original, possibly null or failed, API response.
			return new ServiceResponseEntity<T>
			{
				ApiResponseEntity = locationsServiceResponseEntity?.ApiResponseEntity,
				ResponseEntity = job
			};
		}

		private static ServiceResponseEntity<IList<T>> GetServiceResponseEntity<T>(
			IList<T> jobs,
			ServiceResponseEntity<IList<GeoLocationEntity>> locationsServiceResponseEntity) 
			where T : JobBaseEntity
		{
			if (locationsServiceResponseEntity?.ApiResponseEntity?.IsSuccessStatusCode ?? false)
			{
				
				// Unlike the single-job version, an empty location list fails this check and falls
				// through to the final return with the jobs unchanged.
				if (locationsServiceResponseEntity.ResponseEntity?.Count > 0)
				{
					return new ServiceResponseEntity<IList<T>>
					{
						ApiResponseEntity = locationsServiceResponseEntity.ApiResponseEntity,
						ResponseEntity = jobs.Select(
								x => GeoLocationHelper.GetJobWithLocation(x,
									locationsServiceResponseEntity.ResponseEntity))
							.ToArray()
					};
				}
			}
			
			if (locationsServiceResponseEntity?.ApiResponseEntity?.ResponseCode == HttpStatusCode.NotFound)
			{
				return new ServiceResponseEntity<IList<T>>
				{
					ApiResponseEntity = new ApiResponseEntity { IsSuccessStatusCode = true},
					ResponseEntity = jobs
				};
			}
			
			return new ServiceResponseEntity<IList<T>>
			{
				ApiResponseEntity = locationsServiceResponseEntity?.ApiResponseEntity,
				ResponseEntity = jobs
			};
		}
	}
}
