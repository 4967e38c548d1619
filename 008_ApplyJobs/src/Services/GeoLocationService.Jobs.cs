using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models.RequestModels;
using Apply.Jobs.Common;

namespace Apply.Jobs.Services
{
	public partial class GeoLocationService
	{
		/// <summary>
		/// Requests sent per call, so each query stays within the 2000 characters GetAsync allows.
		/// </summary>
		private const int RequestsPerCall = 5;

		/// <summary>
		/// Looks up the locations of every job's site and joins each job to its location; the
		/// locations of later groups of requests are added to those of the first.
		/// </summary>
		public async Task<ServiceResponseEntity<IList<T>>> GetJobsWithLocationsAsync<T>(IList<T> jobs) where T : JobBaseEntity
		{
			var requests = jobs?.Select(GeoLocationHelper.GetGeoLocationRequest).ToArray() ?? Array.Empty<GeoLocationRequestModel>();
			var locationsServiceResponseEntity = await GetAsync(requests.Take(RequestsPerCall).ToArray());

			for (var i = RequestsPerCall; i < requests.Length && locationsServiceResponseEntity.ResponseEntity != null; i += RequestsPerCall)
			{
				var next = await GetAsync(requests.Skip(i).Take(RequestsPerCall).ToArray());
				locationsServiceResponseEntity.ResponseEntity = locationsServiceResponseEntity.ResponseEntity
					.Concat(next.ResponseEntity ?? Array.Empty<GeoLocationEntity>()).ToArray();
			}

			return GetServiceResponseEntity(jobs, locationsServiceResponseEntity);
		}
	}
}
