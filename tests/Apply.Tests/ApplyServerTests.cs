// Apply.Authentication (003) and Apply.Base (004) through their own classes against stubs/ApplyServer, started in this
// process on a free port of 127.0.0.1 and reached through the app's settings (ApiBaseUrl, AuthenticationBaseUrl).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Apply.Authentication;
using Apply.Authentication.Services.Interfaces;
using Apply.Base;
using Apply.Base.DependencyServices;
using Apply.Base.Helpers;
using Apply.Base.Services;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Exceptions;
using Apply.Core.Resources;
using Plugin.Connectivity.Abstractions;
using Plugin.Settings;
using Prism.AppModel;
using Prism.Ioc;
using Prism.Services;
using Prism.Unity;
using Unity;
using Xamarin.Forms;
using Xunit;

namespace Apply.Tests
{
    /// <summary>
    /// The collection name ties every class marked [Collection("ApplyServer")] to one shared
    /// ApplyServerFixture, so xUnit builds the server and the container once and runs those
    /// classes' tests one after another rather than in parallel.
    /// </summary>
    [CollectionDefinition("ApplyServer")]
    public class ApplyServerCollection : ICollectionFixture<ApplyServerFixture>
    {
    }

    /// <summary>
    /// Starts stubs/ApplyServer in this process on a free port of 127.0.0.1 and builds the app's container from
    /// BaseModule and AuthenticationModule, with the app's settings pointing both server addresses at it.
    /// </summary>
    public sealed class ApplyServerFixture
    {
        /// <summary>
        /// Device and Connectivity are public so tests can read the timers the app asked for and
        /// switch the network off; these same instances are registered in the container below.
        /// </summary>
        public readonly TestDevice Device = new TestDevice();
        public readonly TestConnectivity Connectivity = new TestConnectivity();
        private readonly UnityContainerExtension _container = new UnityContainerExtension(new UnityContainer());

        public ApplyServerFixture()
        {
            // The port is chosen before the server starts because both the certificate bundle's
            // file name and the app's base URLs contain it.
            int port = FreePort();
            // The server's certificate bundle, trusted by this process alone: .NET reads SSL_CERT_FILE natively, at its first TLS use.
            string bundle = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), $"applyserver-{port}.pem");
            // It is set before the server thread starts and before this process makes any TLS
            // call; overwrite 1 replaces any value already in the environment.
            setenv("SSL_CERT_FILE", bundle, 1);
            // The server thread writes failure and the wait loop below reads it, so an exception
            // from the server's entry point ends the wait at once instead of after 30 s.
            Exception failure = null;
            // The server's assembly is reached through its Store type, and its entry point is
            // invoked in this process with the port and the bundle path as its two string
            // arguments.
            var main = typeof(ApplyServer.Store).Assembly.EntryPoint;
            new Thread(() =>
            {
                try
                {
                    // An exception thrown inside the entry point arrives wrapped in a
                    // TargetInvocationException, which is then what failure holds.
                    main.Invoke(null, new object[] { new[] { port.ToString(), bundle } });
                }
                catch (Exception e)
                {
                    failure = e;
                }
            }) { IsBackground = true }.Start();
            // Polls every 100 ms; the server counts as started as soon as a TCP connection to its
            // port succeeds.
            for (var started = DateTime.Now; !Listens(port); Thread.Sleep(100))
            {
                // On a timeout failure is still null, so the thrown exception then has no inner
                // exception.
                if (failure != null || DateTime.Now - started > TimeSpan.FromSeconds(30))
                {
                    throw new InvalidOperationException("ApplyServer did not start", failure);
                }
            }

            // The four instances are registered after both modules, so with Unity, where the later
            // registration of an interface is the one resolved, they take the place of any the
            // modules registered.
            new BaseModule().RegisterTypes(_container);
            new AuthenticationModule().RegisterTypes(_container);
            _container.RegisterInstance<IDeviceService>(Device);
            _container.RegisterInstance<IConnectivity>(Connectivity);
            _container.RegisterInstance<IAnalyticsService>(new TestAnalytics());
            _container.RegisterInstance<IDatabasePlatformService>(new TestDatabasePlatform());
            // Both addresses point at the local server over plain HTTP, and Login and User are
            // cleared so that a session kept in the app's settings from an earlier run is not
            // reused.
            var context = Resolve<IApplicationContextService>();
            context.ApiBaseUrl = context.AuthenticationBaseUrl = $"http://127.0.0.1:{port}/";
            context.Login = null;
            context.User = null;
        }

        public UnityContainerExtension Container => _container;

        /// <summary>
        /// Resolves from this fixture's container, not from the container of an app the launcher
        /// started.
        /// </summary>
        public T Resolve<T>() => _container.Resolve<T>();

        /// <summary>
        /// setenv from the C library; a nonzero overwrite replaces an existing value.
        /// </summary>
        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        /// <summary>
        /// The defaults are the Legacy seed user's credentials; going through the app's
        /// IAuthenticationService stores the session in the context the way a real login does,
        /// which the test below checks.
        /// </summary>
        public Task<ServiceResponseEntity<LoginEntity>> LoginAsync(string email = "legacy@applyserver.test", string password = "legacy-pass") =>
            Resolve<IAuthenticationService>().LoginAsync(email, password);

        /// <summary>
        /// Binding to port 0 lets the system choose a free loopback port, and stopping the listener
        /// releases it for the caller; the refused-connection test relies on nothing listening
        /// there afterwards.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A successful connection is closed at once by the using block; a refused one throws
        /// SocketException, which means the server is not up yet.
        /// </summary>
        private static bool Listens(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }

    [Collection("ApplyServer")]
    public class AuthenticationTests
    {
        private readonly ApplyServerFixture _server;

        public AuthenticationTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public async Task LoginStoresTheLoginAndTheUserTheNextCallsRead()
        {
            // With no arguments this logs in as the Legacy seed user.
            var response = await _server.LoginAsync();

            var context = _server.Resolve<IApplicationContextService>();
            // The token in the response must be the one stored in the context, and the seeded
            // user's ids must have been loaded into context.User.
            Assert.Equal(response.ResponseEntity.Token, context.Login.Token);
            Assert.Equal("legacy@applyserver.test", context.Login.Email);
            Assert.True(context.IsUserSessionValid());
            Assert.Equal(Guid.Parse("22222222-2222-4222-8222-222222222222"), context.User.Id);
            Assert.Equal(Guid.Parse("c0ffee00-0000-4000-8000-000000000001"), context.User.CompanyId);
            Assert.True(await _server.Resolve<IAuthorizationService>().IsAuthorizedAsync());
        }

        [Fact]
        public async Task WrongPasswordGivesTheBadRequestAnswer()
        {
            // Only the password is wrong: the answer keeps the 400 status in ApiResponseEntity and
            // leaves ResponseEntity null.
            var response = await _server.LoginAsync(password: "wrong");

            Assert.Equal(HttpStatusCode.BadRequest, response.ApiResponseEntity.ResponseCode);
            Assert.Null(response.ResponseEntity);
        }

        [Fact]
        public async Task DatabaseVersionIsThreeNumbersOrDrameniaVersionException()
        {
            // The version request carries the session's token, which is why the login comes first.
            await _server.LoginAsync();
            var service = _server.Resolve<IDatabaseVersionService>();

            var version = await service.FetchAsync();
            // The seeded preference text "3.2.14512" splits into these three numbers.
            Assert.Equal((3, 2, 14512), (version.Major, version.Minor, version.Patch));

            // Find returns the server's live record, so editing it changes what the server
            // answers; the two-part text "3.2" must fail to parse, and the finally block restores
            // the seed value for later tests in the collection.
            var preference = ApplyServer.Store.Find("preferences", "theKey", "DrameniaVersion");
            preference["theText"] = "3.2";
            try
            {
                await Assert.ThrowsAsync<DrameniaVersionException>(service.FetchAsync);
            }
            finally
            {
                preference["theText"] = "3.2.14512";
            }
        }
    }

    [Collection("ApplyServer")]
    public class BaseServiceTests
    {
        private readonly ApplyServerFixture _server;

        public BaseServiceTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public async Task OfflineGetIsAnsweredFromTheCacheAndOfflinePostThrows()
        {
            await _server.LoginAsync();
            var http = _server.Resolve<IHttpService>();
            // Fetching with the session's headers while online is what puts this answer in the
            // cache that the offline call reads.
            var online = await http.GetRequestResultAsync("preferences/DrameniaVersion", httpRequestHeaders: http.GetRequestHeaders());
            // Online without the session's token: the 401 must not replace the cached answer.
            Assert.False((await http.GetRequestResultAsync("preferences/DrameniaVersion")).IsSuccessStatusCode);

            // The app's HTTP service reads this connectivity object from the container, so setting
            // it false makes every later request take the offline path.
            _server.Connectivity.IsConnected = false;
            try
            {
                var offline = await http.GetRequestResultAsync("preferences/DrameniaVersion", httpRequestHeaders: http.GetRequestHeaders());
                Assert.True(offline.IsSuccessStatusCode);
                Assert.Equal(online.ApiResponseContent, offline.ApiResponseContent);
                // A fresh Guid in the query makes a URL that was never fetched, so there is no
                // cached answer to fall back on.
                await Assert.ThrowsAsync<NoConnectivityException>(() => http.GetRequestResultAsync($"vehicles?uncached={Guid.NewGuid()}"));
                // A POST gets no answer from the cache even offline, so it must throw as well.
                await Assert.ThrowsAsync<NoConnectivityException>(() =>
                    http.GetRequestResultAsync("messaging/associatedevice", HttpRequestContentType.Json, HttpRequestType.Post, "{}"));
            }
            finally
            {
                // Restored in finally so a failing assertion does not leave later tests offline.
                _server.Connectivity.IsConnected = true;
            }
        }

        [Fact]
        public void SessionIsValidUntilExpiryWhenTheTimerShowsTheLoginView()
        {
            // A fresh device gives a Timers list that holds only this test's timer.
            var device = new TestDevice();
            var context = new ApplicationContextService(CrossSettings.Current, device);
            context.Login = new LoginEntity { Token = "token", ExpirationDateTime = DateTime.Now.AddHours(1) };

            // A second service built on the same settings reads the login stored by the first;
            // across both services and this check exactly one timer was requested, lasting about
            // the hour left before expiry.
            Assert.True(new ApplicationContextService(CrossSettings.Current, device).IsUserSessionValid());
            var (interval, tick) = Assert.Single(device.Timers);
            Assert.InRange(interval, TimeSpan.FromMinutes(59), TimeSpan.FromHours(1));

            // The app without its constructor, which needs the Xamarin.Forms platform of a device.
            var app = (TestApp)RuntimeHelpers.GetUninitializedObject(typeof(TestApp));
            // The timer's callback reaches the app through Application.Current, so TestApp counts
            // the login views it shows.
            Application.Current = app;
            try
            {
                // While the login is valid the tick keeps the timer going (true) and shows no
                // login view.
                Assert.True(tick());
                Assert.Equal(0, app.LoginViews);

                // Once the expiry is one second past, the same tick shows the login view exactly
                // once.
                context.Login.ExpirationDateTime = DateTime.Now.AddSeconds(-1);
                Assert.False(context.IsUserSessionValid());
                Assert.True(tick());
                Assert.Equal(1, app.LoginViews);
            }
            finally
            {
                // Clearing both keeps the app object and the stored session from leaking into
                // other tests.
                Application.Current = null;
                context.Login = null;
            }
        }
    }

    public class RestApiHelperTests
    {
        /// <summary>
        /// Calls RestApiHelper directly, with no fixture or server, as a GET of "vehicles" on the
        /// given local port.
        /// </summary>
        private static Task<ApiResponseEntity> GetAsync(int port) => RestApiHelper.GetRequestResultAsync(
            new LoggingService(new ErrorLogger()), new TestAnalytics(), $"http://127.0.0.1:{port}/", "vehicles",
            HttpRequestContentType.Json, HttpRequestType.Get, null, null, null);

        [Fact]
        public async Task JsonPatchBodyIsLabelledAsAJsonPatchDocument()
        {
            using var listener = new HttpListener();
            int port = ApplyServerFixture.FreePort();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // The request starts before the listener waits, so the helper is already sending when
            // GetContextAsync returns.
            var request = RestApiHelper.GetRequestResultAsync(new LoggingService(new ErrorLogger()), new TestAnalytics(), $"http://127.0.0.1:{port}/",
                "applicators/1", HttpRequestContentType.JsonPatch, HttpRequestType.Patch, "[]", null, null);
            var context = await listener.GetContextAsync();
            Assert.Equal("application/json-patch+json; charset=utf-8", context.Request.ContentType);
            // Closing the response sends an empty 200, which lets the pending request finish so
            // that it can be awaited.
            context.Response.Close();
            await request;
        }

        [Fact]
        public async Task RefusedConnectionGivesTheNoInternetMessage()
        {
            // Nothing listens on a port that was just released, so the connection is refused, and
            // the helper turns that into a failed result with the no-internet message instead of
            // throwing.
            var result = await GetAsync(ApplyServerFixture.FreePort());

            Assert.False(result.IsSuccessStatusCode);
            Assert.Equal(Messages.NoInternetConnection, result.ApiResponseContent);
        }

        /// <summary>Waits out HttpClient's own timeout (100 s) against a port that takes the request and never answers.</summary>
        [Fact]
        public async Task UnansweredRequestGivesTheTookTooLongMessage()
        {
            // The listener is started but never accepts; the system still completes the
            // connection, so the request is sent and simply never answered.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var result = await GetAsync(((IPEndPoint)listener.LocalEndpoint).Port);

                Assert.False(result.IsSuccessStatusCode);
                Assert.Equal(Messages.ServerTookTooLongToRespondErrorMessage, result.ApiResponseContent);
            }
            finally
            {
                listener.Stop();
            }
        }
    }

    /// <summary>
    /// Runs main-thread work inline on the caller's thread and records timers instead of starting
    /// them, so a test invokes a timer's callback itself.
    /// </summary>
    public class TestDevice : IDeviceService
    {
        public readonly List<(TimeSpan Interval, Func<bool> Callback)> Timers = new List<(TimeSpan, Func<bool>)>();

        public RuntimePlatform RuntimePlatform => RuntimePlatform.Android;

        public TargetIdiom Idiom => TargetIdiom.Phone;

        public void BeginInvokeOnMainThread(Action action) => action();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => Timers.Add((interval, callback));
    }

    public class TestConnectivity : IConnectivity
    {
        /// <summary>
        /// Handlers are dropped, so the app can learn of a change only by reading IsConnected.
        /// </summary>
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
        {
            add { }
            remove { }
        }

        public bool IsConnected { get; set; } = true;
    }

    public class TestAnalytics : IAnalyticsService
    {
        public void SetUser()
        {
        }

        public void LogEvent(string name, IDictionary<string, string> additionalData)
        {
        }

        public void SetCurrentScreen()
        {
        }
    }

    public class TestDatabasePlatform : IDatabasePlatformService
    {
        /// <summary>
        /// The same database file under LocalApplicationData is used on every run.
        /// </summary>
        public string GetPath() => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "apply-tests.db");
    }

    /// <summary>
    /// Built without its constructor, so only the zeroed LoginViews field is in use; it counts the
    /// calls to DisplayLoginViewAsync.
    /// </summary>
    public class TestApp : Application, IApp
    {
        public int LoginViews;

        public Task DisplayLoginViewAsync()
        {
            LoginViews++;
            return Task.CompletedTask;
        }

        public void ForceLoadModule(string moduleName)
        {
        }
    }
}
