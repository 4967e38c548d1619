/*
 * Tests two static entry points of the Alnoza widget. The first is the interface URL that
 * AlnozaConfig builds from a user code and AlnozaOptions. The second is how AlnozaInstance
 * forwards calls to the platform object held in its _instance field. Both tests write statics that
 * outlive them: the URL test restores IS_PROD in a finally block, and the instance test ends with
 * Deinitialize, which leaves _instance null.
 */
using System;
using System.Net;
using Alnoza;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Apply.Tests
{
    // With the app tests: the app they start sets the same Alnoza statics.
    [Collection("ApplyServer")]
    public class AlnozaTests
    {
        [Fact]
        public void InterfaceUrlCarriesTheEncodedOptionsOnTheChosenHost()
        {
            var options = new AlnozaOptions(new AlnozaUser("ann@farm.example", "Ann"), "u-1", true, AlnozaWidgetPosition.TOP_LEFT, 60, 40);
            try
            {
                var url = AlnozaConfig.GetInterfaceUrl("UC 1", options);

                Assert.StartsWith("https://app.widgethost.example/v1/UC 1/mobile/app?mobileVersion=", url);
                // The +6 skips the six characters of "&data=", leaving the encoded options up to
                // the end of the URL.
                var data = url.Substring(url.IndexOf("&data=", StringComparison.Ordinal) + 6);
                // A raw brace would mean the JSON went into the query unencoded, so UrlDecode is
                // what makes it parseable again.
                Assert.DoesNotContain("{", data);
                var json = JObject.Parse(WebUtility.UrlDecode(data));
                Assert.Equal("u-1", (string)json["uuid"]);
                // The TOP_LEFT position is expected as the number 2, and the last constructor
                // argument, 40, as the height.
                Assert.Equal(2, (int)json["position"]);
                Assert.True((bool)json["showWidget"]);
                Assert.Equal(40, (int)json["height"]);

                // IS_PROD is read again on each call, so the second URL uses the staging host,
                // whatever the first URL used.
                AlnozaConfig.IS_PROD = false;
                Assert.StartsWith("https://staging-app.widgethost.example/", AlnozaConfig.GetInterfaceUrl("UC", options));
            }
            finally
            {
                AlnozaConfig.IS_PROD = true;
            }
        }

        [Fact]
        public void CallsWaitForAnInitializedInstance()
        {
            var platform = new RecordingAlnoza();
            // The recorder is written straight into AlnozaInstance's field and plays the platform
            // widget for the rest of the test.
            AlnozaInstance._instance = platform;

            // While the recorder's IsInitialized is false, Open and Close leave no trace, but
            // UpdateParams still reaches it.
            AlnozaInstance.Open();
            AlnozaInstance.Close();
            AlnozaInstance.UpdateParams("{}");
            Assert.Equal("update({});", platform.Calls);

            platform.IsInitialized = true;
            // Only this new Open is recorded, so the earlier Open and Close were dropped rather
            // than queued for later.
            AlnozaInstance.Open();
            Assert.Equal("update({});open;", platform.Calls);

            // Deinitialize reaches the platform object first and then drops it, so IsInitialized
            // reads false once no instance is held.
            AlnozaInstance.Deinitialize();
            Assert.False(AlnozaInstance.IsInitialized);
            Assert.Null(AlnozaInstance._instance);
            Assert.EndsWith("deinit;", platform.Calls);
            // Open with no instance at all must return without throwing, since any exception would
            // fail the test.
            AlnozaInstance.Open();
        }

        /// <summary>
        /// Appends each call as text in arrival order, so one string comparison checks both which
        /// calls arrived and their sequence.
        /// </summary>
        private class RecordingAlnoza : IAlnoza
        {
            public string Calls = "";
            public bool IsInitialized { get; set; }
            public void Open() => Calls += "open;";
            public void Close() => Calls += "close;";
            public void UpdateParams(string jsonParams) => Calls += "update(" + jsonParams + ");";
            public void Deinitialize() => Calls += "deinit;";
        }
    }
}
