using System.Threading.Tasks;

namespace Apply.Base.ApiWrappers.Interfaces
{
    /// <summary>
    /// Credential Wrapper
    /// </summary>
    public interface ICredentialWrapper
    {
        /// <summary>
        /// Gets the keys of the real-time (IoT) connection: the HTTP status code and the response body.
        /// </summary>
        Task<(int StatusCode, string Body)> GetIoTKeysAsync();
    }
}
