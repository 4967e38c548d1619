/*
 * Turns raw API responses into ServiceResponseEntity wrappers that services hand back to callers.
 * Convert handles single objects: on success it deserializes the content, with the caller's
 * function or Json.NET, and passes the result through convertFunction. On failure it logs the
 * response's generated error message and returns a wrapper holding only the response.
 * GetPagedServiceResponse does the same for paged JSON: it reads a PaginationResponseModel and
 * builds a MetadataEntity from the requested page and the reported total. GetServiceResponse is
 * the shared constructor and never leaves ApiResponseEntity null.
 */
using System;
using Newtonsoft.Json;
using Apply.Core;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Core.Resources;
using Misc = Apply.Core.Resources.Misc;
using System.Collections.Generic;
using Apply.Base.Services.Interfaces;

namespace Apply.Base.Helpers;

public static class ApiServiceHelper
{
	/// <summary>
	/// A supplied deserializationFunction takes precedence, so callers can parse custom formats;
	/// without one, JsonConvert maps the content onto T2.
	/// </summary>
	[NotNull]
	private static T2 GetDeserializedObject<T2>(
		string apiResponseApiResponseContent,
		Func<string, T2> deserializationFunction = null)
	{
		if (deserializationFunction is not null)
		{
			return deserializationFunction.Invoke(apiResponseApiResponseContent);
		}

		return JsonConvert.DeserializeObject<T2>(apiResponseApiResponseContent);
	}

	[NotNull]
	public static ServiceResponseEntity<T1> Convert<T2, T1>(
		ApiResponseEntity apiResponse,
		ILoggingService loggingService,
		Func<T2, T1> convertFunction,
		Func<string, T2> deserializationFunction = null)
	{
		// A null response yields an empty ApiResponseEntity and a default T1, and nothing is
		// logged.
		if (apiResponse is null)
		{
			return GetServiceResponse<T1>();
		}

		if (apiResponse.IsSuccessStatusCode)
		{
			if (convertFunction is not null)
			{
				// Blank content on a successful status still counts as success: the wrapper
				// carries the response and a default ResponseEntity, and convertFunction is not
				// invoked.
				return string.IsNullOrWhiteSpace(apiResponse.ApiResponseContent)
					? GetServiceResponse<T1>(apiResponse)
					: GetServiceResponse(apiResponse, convertFunction.Invoke(GetDeserializedObject(apiResponse.ApiResponseContent, deserializationFunction)));
			}

			// convertFunction is checked only on the success path, so a failing response with a
			// null convertFunction is logged rather than throwing.
			throw new ArgumentNullException(nameof(convertFunction));
		}

		// loggingService is required only when the status code is unsuccessful.
		if (loggingService is null)
		{
			throw new ArgumentNullException(nameof(loggingService));
		}

		loggingService.Log(apiResponse.GenerateServiceErrorMessage());

		return GetServiceResponse<T1>(apiResponse);
	}

	/// <summary>
	/// Substitutes a new ApiResponseEntity for a null one, so callers can read ApiResponseEntity
	/// without a null check.
	/// </summary>
	[NotNull]
	public static ServiceResponseEntity<T> GetServiceResponse<T>(
		ApiResponseEntity apiResponse = null,
		T responseEntity = default) => new ServiceResponseEntity<T>
		{
			ApiResponseEntity = apiResponse is null
			? new ApiResponseEntity()
			: apiResponse,
			ResponseEntity = responseEntity
		};

	[NotNull]
	public static ServiceResponseEntity<IList<T>> GetServiceResponseEntity<T>(
		ApiResponseEntity apiResponseEntity = null,
		IList<T> responseEntity = null) => GetServiceResponse(apiResponseEntity, responseEntity);

	/// <summary>
	/// The first page is 1; the total page count comes from the response
	/// metadata.
	/// </summary>
	[NotNull]
	public static PagedServiceResponseEntity<IList<T1>> GetPagedServiceResponse<T1, T2>(
		int pageNumber,
		ApiResponseEntity apiResponse,
		ILoggingService loggingService,
		Func<IList<T2>, IList<T1>> convertFunction)
	{
		// A null response gives an empty ApiResponseEntity with no data or metadata, and nothing
		// is logged.
		if (apiResponse is null)
		{
			return new PagedServiceResponseEntity<IList<T1>>
			{
				ApiResponseEntity = new ApiResponseEntity(),
				ResponseEntity = default,
				MetadataEntity = default
			};
		}
		if (apiResponse.IsSuccessStatusCode)
		{
			// A successful response whose content is blank, or whose Data is null, falls through
			// to the logging path below and is treated like an error.
			if (string.IsNullOrWhiteSpace(apiResponse.ApiResponseContent) is false)
			{
				var responseModel = JsonConvert.DeserializeObject<PaginationResponseModel<T2>>(
					apiResponse.ApiResponseContent);

				if (responseModel?.Data is not null)
				{
					// The metadata arguments are 1, the caller's pageNumber and the reported
					// TotalPages; for example, page 3 of a 7-page result gives (1, 3, 7).
					return new PagedServiceResponseEntity<IList<T1>>
					{
						ApiResponseEntity = apiResponse,
						ResponseEntity = convertFunction.Invoke(responseModel.Data),
						MetadataEntity = new MetadataEntity(
							1,
							pageNumber,
							responseModel.MetaResponseData.TotalPages)
					};
				}
			}
		}

		if (loggingService is null)
		{
			throw new ArgumentNullException(nameof(loggingService));
		}

		loggingService.Log(apiResponse.GenerateServiceErrorMessage());

		return new PagedServiceResponseEntity<IList<T1>>
		{
			ApiResponseEntity = apiResponse,
			ResponseEntity = default,
			MetadataEntity = default
		};
	}
}
