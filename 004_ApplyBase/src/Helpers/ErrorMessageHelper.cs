/*
 * Turns API response entities and exceptions into text for display.
 * ConvertApiResponseEntityToErrorText is the entry point: a null or successful response returns
 * its raw content, and a failed response with an empty body maps its status code to a message.
 * Otherwise the body is parsed by status, with validation JSON for 400 and 422 and server-error
 * JSON for 500. A blank result falls back to the status-code message, and any exception falls back
 * to the raw content.
 */
using System;
using System.Linq;
using System.Net;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Core.Resources;
using Newtonsoft.Json;

namespace Apply.Base.Helpers
{
    public static class ErrorMessageHelper
    {
        private static string GetErrorMessage(HttpStatusCode responseCode)
        {
            switch (responseCode)
            {
                default:
                    // Codes without a special case print their enum name, e.g. 401 gives
                    // "Unauthorized".
                    return responseCode.ToString();
                case HttpStatusCode.NotFound:
                    return Messages.NotFound;
                // Status 0 stands for a response that produced no status code.
                case 0:
                    return Messages.NullServiceResponseErrorMessage;
            }
        }

        private static string GetErrorMessage(ApiResponseEntity apiResponseEntity)
        {
            // A null entity gives a null code and takes the default branch, returning null.
            switch (apiResponseEntity?.ResponseCode)
            {
                case HttpStatusCode.BadRequest:
                    return GetValidationErrorMessage(apiResponseEntity.ApiResponseContent);
                // Cast because 422 is matched by number and handled like 400.
                case (HttpStatusCode)422:
                    return GetValidationErrorMessage(apiResponseEntity.ApiResponseContent);
                case HttpStatusCode.InternalServerError:
                    // Malformed JSON throws here, and the caller's catch returns the raw body
                    // instead.
                    return JsonConvert
                        .DeserializeObject<ServerErrorModel>(apiResponseEntity.ApiResponseContent)?.Message;
                default:
                    return apiResponseEntity?.ApiResponseContent;
            }
        }

        private static string GetValidationErrorMessage(string apiResponseContent)
        {
            if (string.IsNullOrWhiteSpace(apiResponseContent))
            {
                return null;
            }
            // A body starting with "[" is read as an array, and its messages are joined one per
            // line, e.g. two errors "A" and "B" give "A", a newline, then "B".
            return !apiResponseContent.Trim().StartsWith("[") 
                ? JsonConvert.DeserializeObject<ValidationErrorModel>(apiResponseContent)?.Message 
                : string.Join(
                    Environment.NewLine, 
                    JsonConvert.DeserializeObject<System.Collections.Generic.IList<ValidationErrorModel>>(apiResponseContent)
                        ?.Select(x=> x.Message) ?? Array.Empty<string>());
        }

        public static string ConvertToUserFriendlyMessage(this Exception exception)
        {
            // A null exception or a blank message falls back to the generic resource text.
            return !string.IsNullOrWhiteSpace(exception?.Message) ? exception.Message : Messages.GenericErrorMessage;
        }

        public static string GenerateServiceErrorMessage(this ApiResponseEntity apiResponse)
        {
            // The newline, body and status code are format arguments 0, 1 and 2 of the resource
            // string.
            return string.Format(Messages.ServiceErrorMessageFormat, 
                Environment.NewLine, 
                apiResponse?.ApiResponseContent,
                apiResponse?.ResponseCode);
        }

        public static string ConvertApiResponseEntityToErrorText(ApiResponseEntity apiResponseEntity)
        {
            try
            {
                // The null case resolves to true, so a null entity returns null here.
                if (apiResponseEntity?.IsSuccessStatusCode ?? true)
                {
                    return apiResponseEntity?.ApiResponseContent;
                }

                if (string.IsNullOrWhiteSpace(apiResponseEntity.ApiResponseContent))
                {
                    return GetErrorMessage(apiResponseEntity.ResponseCode);
                }

                var text = GetErrorMessage(apiResponseEntity);
                // Blank parsed text, such as a JSON object without a message, falls back to the
                // status-code message.
                return string.IsNullOrWhiteSpace(text) ? GetErrorMessage(apiResponseEntity.ResponseCode) : text;
            }
            catch (Exception)
            {
                return apiResponseEntity?.ApiResponseContent;
            }
        }
    }
}
