/*
 * Contract that creates an HttpWebRequest for a URL string.
 */
using System.Net;

namespace Apply.Chat.Factories.Interfaces
{
    public interface IWebRequestFactory
    {
        HttpWebRequest GetHttpWebRequest(string url);
    }
}
