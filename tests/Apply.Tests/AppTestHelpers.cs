// Shared by the app's job tests: the app started through the launcher against the fixture's stubs/ApplyServer, signed
// in as a seed applicator, pages waited for, view models driven on the main thread, toasts read from the dialogs' lines.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using AndroidLauncher;
using Apply.Authentication.Services.Interfaces;
using Apply.Authentication.ViewModels;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Prism;
using Prism.Ioc;
using Xamarin.Forms;
using Xunit;

namespace Apply.Tests
{
    public static class AppTestHelpers
    {
        public const string Sky = "sky@applyserver.test", SkyPassword = "sky-pass";
        public const string Legacy = "legacy@applyserver.test", LegacyPassword = "legacy-pass";

        private const string Toast = "[UserDialogs] Toast: ";
        private static readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();

        // The stand-ins write what the user would see (toasts, dialogs, opened maps) to the console: each line is kept, and
        // none goes on to the terminal, whose writes lock Console.Out (a forwarding writer would deadlock with the server's log).
        static AppTestHelpers() => Console.SetOut(new LineRecorder());

        /// <summary>Starts the app as tapping its icon does, without a session (the login page comes).</summary>
        public static Launcher StartApp(this ApplyServerFixture server)
        {
            server.Resolve<IApplicationContextService>().Login = null;
            server.Resolve<IApplicationContextService>().UserPreference = null;
            return Start();
        }

        /// <summary>Starts the app with the stored session of that seed user and no saved screen (the blend jobs come).</summary>
        public static async Task<Launcher> StartSignedInAsync(this ApplyServerFixture server, string user = Sky, string password = SkyPassword)
        {
            await server.LoginAsync(user, password);
            server.Resolve<IApplicationContextService>().UserPreference = null;
            server.Resolve<IApplicationContextService>().ApplicatorPermission = await server.Resolve<IApplicatorPermissionService>().GetAsync();
            var launcher = Start();
            launcher.WaitFor("BlendJobsView");
            return launcher;
        }

        /// <summary>Types the credentials on the login page on screen and taps Log in.</summary>
        public static void LogIn(this Launcher launcher, string user, string password)
        {
            var login = launcher.ViewModel<LoginViewModel>("LoginView");
            launcher.OnMain(() =>
            {
                login.UserName = user;
                login.Password = password;
                login.LoginCommand.Execute(null);
            });
        }

        /// <summary>The app's container (the Prism application's).</summary>
        public static IContainerProvider App() => ((PrismApplicationBase)Application.Current).Container;

        /// <summary>The page of that type on top of the screen, waited for.</summary>
        public static Page WaitFor(this Launcher launcher, string view) =>
            Until(() => launcher.Screen.LastOrDefault() is { } top && top.GetType().Name == view ? top : null,
                () => $"{view} was not shown; on top: {launcher.Screen.LastOrDefault()?.GetType().Name}");

        /// <summary>The view model of the page of that type, waited for on top of the screen.</summary>
        public static T ViewModel<T>(this Launcher launcher, string view) => (T)launcher.WaitFor(view).BindingContext;

        /// <summary>Waits until the condition, read on the main thread, holds.</summary>
        public static void WaitUntil(this Launcher launcher, Func<bool> condition, string what) =>
            Until(() => launcher.OnMain(condition), () => $"not so: {what}; last toast: {LastToast}");

        /// <summary>The value once it is there (not null, not false), waited for.</summary>
        public static T Until<T>(Func<T> value, Func<string> failure = null)
        {
            for (var started = DateTime.Now; ; Thread.Sleep(100))
            {
                var result = value();
                if (result is not null && !Equals(result, false))
                {
                    return result;
                }
                Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(30), failure?.Invoke() ?? "not reached in 30 s");
            }
        }

        /// <summary>Reads the server's state under its gate, as its routes change it.</summary>
        public static T ReadStore<T>(Func<T> read)
        {
            ApplyServer.Store.Gate.Wait();
            try
            {
                return read();
            }
            finally
            {
                ApplyServer.Store.Gate.Release();
            }
        }

        /// <summary>Taps once the loading overlay is gone (the app's commands ignore taps while any view model is busy):
        /// runs the command on the main thread.</summary>
        public static void Tap(this Launcher launcher, ICommand command, object parameter = null)
        {
            launcher.WaitUntil(() => !launcher.Screen.Select(p => p.BindingContext).OfType<BaseViewModel>().Any(m => m.IsBusy), "the loading is over");
            launcher.OnMain(() => command.Execute(parameter));
        }

        /// <summary>The last toast shown since the app's start or ClearToasts, or null.</summary>
        public static string LastToast => Lines.LastOrDefault(l => l.StartsWith(Toast))?.Substring(Toast.Length);

        /// <summary>Forgets the console lines (and so the toasts) written so far.</summary>
        public static void ClearToasts() => Lines.Clear();

        /// <summary>Waits for a toast with that text since the app's start or ClearToasts.</summary>
        public static void WaitForToast(string text) => WaitForLine(Toast + text);

        /// <summary>Waits for a console line starting so since the app's start or ClearToasts, and returns it.</summary>
        public static string WaitForLine(string startsWith) =>
            Until(() => Lines.FirstOrDefault(l => l.StartsWith(startsWith)), () => $"no line '{startsWith}'; last toast: {LastToast}");

        /// <summary>Starts the app again with what the device kept.</summary>
        public static Launcher Start()
        {
            UserDialogs.Answers.Clear();
            ClearToasts();
            return Launcher.Start(output: TextWriter.Null);
        }

        private sealed class LineRecorder : TextWriter
        {
            public override Encoding Encoding => Encoding.UTF8;

            public override void Write(char value)
            {
            }

            public override void WriteLine(string value)
            {
                if (value != null)
                {
                    Lines.Enqueue(value);
                }
            }
        }
    }
}
