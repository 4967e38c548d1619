/*
 * Builds the endpoint URLs and the script text the SDK uses. IS_PROD picks the production or
 * staging host, and every URL property recomputes from it on each read, so changing IS_PROD
 * changes any URL built afterward. The widget and interface URLs are format strings: {0} takes the
 * ucid and {1} takes the URL-encoded options JSON. Each URL built is also written to the console.
 */
namespace Alnoza
{
    using System;
    using Newtonsoft.Json;
    using System.Net;

    public class AlnozaConfig
    {
        public const string LINK_WIDGET_TAP = "alnoza://widget.click";
        public const string LINK_INTERFACE_CLOSE_CLICK = "alnoza://interface.close";
        public const string LINK_ANNOUNCEMENT_OPENED = "alnoza://announcement.opened";
        public const string LINK_NPS_OPENED = "alnoza://nps.opened";
        public const string LINK_SURVEY_OPENED = "alnoza://survey.opened";
        public const string LINK_GET_CURRENT_PAGE = "alnoza://getCurrentPage";
        public const string LINK_READY = "alnoza://ready";

        /// <summary>
        /// Public and mutable; ENV and REPORTING_URL read it on every access rather than caching
        /// it.
        /// </summary>
        public static bool IS_PROD = true;

        private static readonly string SDK_VERSION = "v2.2.1";

        private static string ENV
        {
            get
            {
                return (IS_PROD) ? "https://app.widgethost.example" : "https://staging-app.widgethost.example";
            }
        }

        private static string WIDGET_URL
        {
            get
            {
                return ENV + "/v1/{0}/mobile/widget?mobileVersion=" + SDK_VERSION;
            }
        }

        private static string INTERFACE_URL
        {
            get
            {
                return ENV + "/v1/{0}/mobile/app?mobileVersion=" + SDK_VERSION + "&data={1}";
            }
        }

        public static string REPORTING_URL
        {
            get
            {
                return (IS_PROD) ? "https://app.widgethost.example/v1/error-reporting" : "https://staging-app.widgethost.example/v1/error-reporting";
            }
        }

        public static string GetWidgetUrl(string ucid)
        {
            string url = String.Format(WIDGET_URL, ucid);
            Console.WriteLine("Alnoza SDK: " + url);
            return url;
        }

        public static string GetInterfaceUrl(string ucid, AlnozaOptions alnozaOptions)
        {
            string data = JsonConvert.SerializeObject(alnozaOptions);
            // Encoding lets the JSON sit in the data query parameter; for example {"uuid":"a"}
            // becomes %7B%22uuid%22%3A%22a%22%7D.
            data = WebUtility.UrlEncode(data);

            string url = String.Format(INTERFACE_URL, ucid, data);
            Console.WriteLine("Alnoza SDK: " + url);

            return url;
        }

        public static string GetUpdateParamsScript(string jsonParams)
        {
            // jsonParams is spliced in verbatim, so it must already be a valid JavaScript
            // expression such as a JSON object.
            return "window.alnoza.native.updateParams(" + jsonParams + ");";
        }
    }
}
