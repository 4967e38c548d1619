/*
 * Wraps a service call result: the typed payload, the raw API response, a response code and
 * message, and an exception.
 */
namespace Apply.Core.Entities
{
    public class ServiceResponseEntity<T>
    {
        public ApiResponseEntity ApiResponseEntity { get; set; }

        public T ResponseEntity { get; set; }

        public Apply.Core.Enums.ServiceResponseCode ResponseCode { get; set; }

        public string ResponseMessage { get; set; }

        public System.Exception Exception { get; set; }
    }
}
