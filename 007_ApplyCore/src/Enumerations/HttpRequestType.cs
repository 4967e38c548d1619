/*
 * HTTP verbs a request can use; Get is the zero default.
 */
namespace Apply.Core.Enumerations
{
    public enum HttpRequestType
    {
        Get,
        Post,
        Put,
        Patch,
        Delete
    }
}
