namespace Alnoza.Droid
{
    using System;
    using Android.App;
    using Android.Views;
    using Android.Webkit;

    /// <summary>
    /// The widget's panel: a WebView on the activity, hidden until opened. It becomes the
    /// instance AlnozaInstance forwards to, and reports itself initialized once the page has
    /// sent the ready link.
    /// </summary>
    public class AlnozaPlatform : IAlnoza
    {
        private readonly WebView _webView;
        private bool _isInitialized;

        private AlnozaPlatform(WebView webView)
        {
            _webView = webView;
        }

        public bool IsInitialized
        {
            get { return _isInitialized; }
        }

        /// <summary>
        /// Creates and attaches a view, so it belongs on the activity's UI thread.
        /// </summary>
        public static void Init(string appKey, AlnozaOptions alnozaOptions, Activity activity)
        {
            var webView = new WebView(activity) { Visibility = ViewStates.Gone };
            webView.Settings.JavaScriptEnabled = true;

            var platform = new AlnozaPlatform(webView);
            // The client is set before LoadUrl so that links from the first page are intercepted
            // too.
            webView.SetWebViewClient(new AlnozaWebViewClient(platform));
            activity.AddContentView(webView, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

            // The instance is published before the page loads, so AlnozaInstance already forwards
            // here by the time the ready link raises OnReady.
            AlnozaInstance._instance = platform;
            webView.LoadUrl(AlnozaConfig.GetInterfaceUrl(appKey, alnozaOptions));
        }

        public void Open()
        {
            _webView.Visibility = ViewStates.Visible;
        }

        public void Close()
        {
            _webView.Visibility = ViewStates.Gone;
        }

        public void UpdateParams(string jsonParams)
        {
            _webView.EvaluateJavascript(AlnozaConfig.GetUpdateParamsScript(jsonParams), null);
        }

        public void Deinitialize()
        {
            // Only the flag and the view's attachment change; a later ready link would set the
            // flag again.
            _isInitialized = false;
            (_webView.Parent as ViewGroup)?.RemoveView(_webView);
        }

        /// <summary>
        /// Takes the alnoza:// links the page sends instead of loading them; other addresses load
        /// as usual.
        /// </summary>
        private class AlnozaWebViewClient : WebViewClient
        {
            private readonly AlnozaPlatform _platform;

            public AlnozaWebViewClient(AlnozaPlatform platform)
            {
                _platform = platform;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                switch (url)
                {
                    case AlnozaConfig.LINK_READY:
                        // Set before OnReady fires, so handlers already see IsInitialized as true.
                        _platform._isInitialized = true;
                        AlnozaInstance.OnReady?.Invoke(_platform, EventArgs.Empty);
                        break;
                    case AlnozaConfig.LINK_INTERFACE_CLOSE_CLICK:
                        _platform.Close();
                        break;
                    case AlnozaConfig.LINK_WIDGET_TAP:
                    case AlnozaConfig.LINK_ANNOUNCEMENT_OPENED:
                    case AlnozaConfig.LINK_NPS_OPENED:
                    case AlnozaConfig.LINK_SURVEY_OPENED:
                        _platform.Open();
                        break;
                }

                return url.StartsWith("alnoza://", StringComparison.Ordinal);
            }
        }
    }
}
