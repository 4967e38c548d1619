/*
 * Request body formats: JSON, JSON Patch, form URL encoding, or plain text.
 */
namespace Apply.Core.Enumerations
{
    public enum HttpRequestContentType
    {
        Json,
        JsonPatch,
        FormUrlEncoded,
        Text
    }
}
