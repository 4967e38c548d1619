// Stand-in for Android's part in starting and running the app (the home-screen launcher, the activity manager and the
// screen): creates the app's Application and its main launcher activity from their attributes and runs their lifecycle
// through the Android stand-in's Instrumentation on its main thread, delivers intents (a tapped notification), sends the
// activity to the background and back, presses Back, turns the device, and writes each page as it comes on screen.
// Dialogs are written by their own stand-ins. Program: `AndroidLauncher [app.dll]`, then one command a line on stdin.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using AApplication = Android.App.Application;
using FormsApplication = Xamarin.Forms.Application;
using Environment = System.Environment;

namespace AndroidLauncher
{
    public sealed class Launcher : IDisposable
    {
        /// <summary>The installed app: the assembly the app's package is built into.</summary>
        public const string AppAssemblyName = "Apply.Droid";

        private readonly Instrumentation _instrumentation = new Instrumentation();
        private readonly TextWriter _output;
        private readonly Timer _screen;
        private string _shown;

        private Launcher(Assembly app, TextWriter output)
        {
            _output = output;
            // Android creates the app's private data folder at install.
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            var applicationType = app.GetTypes().Single(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            ActivityType = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            OnMain(() =>
            {
                Application = (AApplication)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                _instrumentation.CallApplicationOnCreate(Application);
                Activity = (Activity)Activator.CreateInstance(ActivityType);
                Activity.Intent = new Intent(Application, ActivityType).SetAction("android.intent.action.MAIN");
                _instrumentation.CallActivityOnCreate(Activity, null);
                _instrumentation.CallActivityOnStart(Activity);
                _instrumentation.CallActivityOnResume(Activity);
                IsResumed = true;
                FormsApplication.Current.PageAppearing += (s, page) => ShowScreen();
            });
            // The screen: what is on top is written whenever it changes.
            _screen = new Timer(_ => Looper.MainLooper.Post(ShowScreen), null, 0, 100);
        }

        public AApplication Application { get; private set; }

        public Type ActivityType { get; }

        public Activity Activity { get; private set; }

        public bool IsResumed { get; private set; }

        /// <summary>The pages on screen, outermost first: the main page or the top modal, down through flyout details,
        /// navigation and tab pages, then the top popup.</summary>
        public IReadOnlyList<Page> Screen => OnMain(() => Visible().ToList());

        /// <summary>Starts the app's package (by default the installed app) as tapping its icon does.</summary>
        public static Launcher Start(Assembly app = null, TextWriter output = null) =>
            new Launcher(app ?? Assembly.Load(AppAssemblyName), output ?? Console.Out);

        public static int Main(string[] args)
        {
            using var launcher = Start(args.Length > 0 ? Assembly.LoadFrom(args[0]) : null);
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                launcher.Execute(line);
            }
            return 0;
        }

        /// <summary>
        /// One command: intent key=value... (a tapped notification with these data), pause (to the background),
        /// resume (back to the foreground), back, rotate landscape|portrait, screen.
        /// </summary>
        public void Execute(string line)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "intent":
                    var extras = new Bundle();
                    foreach (var pair in words.Skip(1).Select(w => w.Split('=', 2)))
                    {
                        extras.PutString(pair[0], pair.Length > 1 ? pair[1] : string.Empty);
                    }
                    DeliverIntent(new Intent(Application, ActivityType).PutExtras(extras));
                    break;
                case "pause":
                    Pause();
                    break;
                case "resume":
                    Resume();
                    break;
                case "back":
                    _output.WriteLine("[Activity] OnBackPressed");
                    OnMain(() => Activity.OnBackPressed());
                    if (Activity.IsFinishing)
                    {
                        _output.WriteLine($"[Activity] {ActivityType.Name} finished");
                    }
                    break;
                case "rotate" when words.Length == 2 && Enum.TryParse<Orientation>(words[1], true, out var orientation):
                    Rotate(orientation);
                    break;
                case "screen":
                    _output.WriteLine($"[Screen] {OnMain(Describe)}");
                    break;
                default:
                    _output.WriteLine("commands: intent key=value... | pause | resume | back | rotate landscape|portrait | screen");
                    break;
            }
        }

        /// <summary>As for a single-top activity: a running one is paused, gets the intent and resumes.</summary>
        public void DeliverIntent(Intent intent)
        {
            if (IsResumed)
            {
                Pause();
            }
            _output.WriteLine($"[Activity] OnNewIntent {intent.Extras}");
            OnMain(() => _instrumentation.CallActivityOnNewIntent(Activity, intent));
            Resume();
        }

        public void Pause() => OnMain(() =>
        {
            _output.WriteLine("[Activity] OnPause");
            _instrumentation.CallActivityOnPause(Activity);
            IsResumed = false;
        });

        public void Resume() => OnMain(() =>
        {
            _output.WriteLine("[Activity] OnStart, OnResume");
            _instrumentation.CallActivityOnStart(Activity);
            _instrumentation.CallActivityOnResume(Activity);
            IsResumed = true;
        });

        /// <summary>The activity handles orientation changes itself (ConfigChanges.Orientation): it is told, not recreated.</summary>
        public void Rotate(Orientation orientation) => OnMain(() =>
        {
            var resources = Activity.Resources;
            if (resources.Configuration.Orientation != orientation)
            {
                var metrics = resources.DisplayMetrics;
                (metrics.WidthPixels, metrics.HeightPixels) = (metrics.HeightPixels, metrics.WidthPixels);
            }
            resources.Configuration.Orientation = orientation;
            _output.WriteLine($"[Device] orientation {orientation}");
            Activity.OnConfigurationChanged(resources.Configuration);
        });

        /// <summary>Runs on the main thread, as Android's calls into the app do, and waits for it.</summary>
        public T OnMain<T>(Func<T> call)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                return call();
            }
            T result = default;
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Looper.MainLooper.Post(() =>
            {
                try
                {
                    result = call();
                }
                catch (Exception e)
                {
                    error = e;
                }
                done.Set();
            });
            done.Wait();
            if (error != null)
            {
                throw new TargetInvocationException(error);
            }
            return result;
        }

        public void OnMain(Action call) => OnMain(() =>
        {
            call();
            return 0;
        });

        public void Dispose() => _screen.Dispose();

        private IEnumerable<Page> Visible()
        {
            var main = FormsApplication.Current?.MainPage;
            var page = main?.Navigation.ModalStack.LastOrDefault() ?? main;
            while (page != null)
            {
                yield return page;
                page = page switch
                {
                    FlyoutPage flyout => flyout.Detail,
                    NavigationPage navigation => navigation.CurrentPage,
                    TabbedPage tabs => tabs.CurrentPage,
                    _ => null,
                };
            }
            if (PopupNavigation.PopupStack.LastOrDefault() is Page popup)
            {
                yield return popup;
            }
        }

        private string Describe() =>
            string.Join(" > ", Visible().Select(p => string.IsNullOrEmpty(p.Title) ? p.GetType().Name : $"{p.GetType().Name} \"{p.Title}\""));

        private void ShowScreen()
        {
            var shown = Describe();
            if (shown.Length > 0 && shown != _shown)
            {
                _shown = shown;
                _output.WriteLine($"[Screen] {shown}");
            }
        }
    }
}
