/*
 * Holds an HTTP reply's body text, status code and success flag; the flag is stored on its own,
 * not derived from the code.
 */
using Apply.Core.Enumerations;
using System.Net;

namespace Apply.Core.Entities
{
    public class ApiResponseEntity
    {
        public string ApiResponseContent { get; set; }

        public HttpStatusCode ResponseCode { get; set; }

        public bool IsSuccessStatusCode { get; set; }
    }
}
