/*
 * Creates an HttpWebRequest for a URL behind an interface by handing the URL to
 * WebRequest.CreateHttp, with no extra configuration.
 */
using Apply.Chat.Factories.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace Apply.Chat.Factories
{
    [ExcludeFromCodeCoverage]
    public class WebRequestFactory : IWebRequestFactory
    {
        public HttpWebRequest GetHttpWebRequest(String url)
        {
            return WebRequest.CreateHttp(url);
        }
    }
}
