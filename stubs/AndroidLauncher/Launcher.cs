// Stand-in for Android's part in starting and running the app (the home-screen launcher, the activity manager and the
// screen): creates the app's Application and its main launcher activity from their attributes and runs their lifecycle
// through the Android stand-in's Instrumentation on its main thread, delivers intents (a tapped notification), sends the
// activity to the background and back, presses Back, turns the device, and writes each page as it comes on screen.
// It is also the screen, the touch and the keyboard: it lists what the top page, the top popup or an open dialog shows and
// taps, types and picks there through the elements' own events, as their renderers raise them (no pixels are drawn).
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
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using AApplication = Android.App.Application;
using AListView = Android.Widget.ListView;
using EditText = Android.Widget.EditText;
using AView = Android.Views.View;
using Environment = System.Environment;
using FormsApplication = Xamarin.Forms.Application;
using Platform = Xamarin.Forms.Platform.Android.Platform;
using TabWidget = Android.Widget.TabWidget;
using TextView = Android.Widget.TextView;
using ViewGroup = Android.Views.ViewGroup;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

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
            while (!launcher.Activity.IsFinishing && (line = Console.In.ReadLine()) != null)
            {
                launcher.Settle();
                launcher.Execute(line);
            }
            launcher.Settle();
            return 0;
        }

        /// <summary>
        /// One command: intent key=value... (a tapped notification with these data), pause (to the background),
        /// resume (back to the foreground), back, rotate landscape|portrait, screen (the pages, then what is shown, numbered),
        /// tap N|text, type N text, pick N value, answer text (queued for the next dialog of the dialogs stand-in).
        /// </summary>
        public void Execute(string line)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var rest = line.Trim().Substring(words.FirstOrDefault()?.Length ?? 0).Trim();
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
                        Pause();
                        _output.WriteLine($"[Activity] {ActivityType.Name} finished");
                    }
                    break;
                case "rotate" when words.Length == 2 && Enum.TryParse<Orientation>(words[1], true, out var orientation):
                    Rotate(orientation);
                    break;
                case "screen":
                    _output.WriteLine($"[Screen] {OnMain(Describe)}");
                    foreach (var (shown, number) in OnMain(OnScreen).Select((s, i) => (s, i + 1)))
                    {
                        _output.WriteLine($"  {number}. {(shown.Kind == null ? null : $"[{shown.Kind}] ")}{shown.Text}{(shown.Enabled ? null : " (disabled)")}");
                    }
                    break;
                case "tap" when words.Length > 1:
                    OnMain(() => Touch(rest, s => s.Tap));
                    break;
                case "type" or "pick" when words.Length > 2:
                    OnMain(() => Touch(words[1], s => s.Input == null ? null : () => s.Input(rest.Substring(words[1].Length).Trim())));
                    break;
                case "answer" when words.Length > 1:
                    Acr.UserDialogs.UserDialogs.Answers.Enqueue(rest);
                    break;
                default:
                    _output.WriteLine("commands: intent key=value... | pause | resume | back | rotate landscape|portrait | screen | tap N|text | type N text | pick N value | answer text");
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

        /// <summary>Waits as a person watching does: until the screen has stayed the same for half a second with no loading
        /// shown (at most 30 s).</summary>
        private void Settle()
        {
            string last = null;
            for (int still = 0, polls = 0; still < 5 && polls < 300; polls++)
            {
                Thread.Sleep(100);
                var now = OnMain(() => Acr.UserDialogs.UserDialogs.Loading == null ? Describe() + string.Join("\n", OnScreen().Select(s => s.Text)) : null);
                still = now != null && now == last ? still + 1 : 0;
                last = now;
            }
        }

        /// <summary>What the screen shows, in order: an open dialog alone, else the navigation icon and the toolbar items, the
        /// open flyout or else the top page, then the top popup.</summary>
        private List<Shown> OnScreen()
        {
            if (Dialog.Showing.LastOrDefault() is AlertDialog dialog)
            {
                return new[] { new Shown("dialog", dialog.Title, true, null), new Shown(null, dialog.Message, true, null) }
                    .Concat(ShowNative(dialog.View)).Concat(ShowNative(dialog.ListView))
                    .Concat(new[] { -1, -3, -2 }.Select(dialog.GetButton).Where(b => b != null).Select(b => new Shown("button", b.Text, true, () => b.PerformClick())))
                    .Where(s => !string.IsNullOrEmpty(s.Text) || s.Input != null).ToList();
            }
            var pages = Visible().Where(p => !(p is PopupPage)).ToList();
            var shown = new List<Shown>();
            if (pages.OfType<NavigationPage>().LastOrDefault() is { } navigation
                && Native(Platform.GetRenderer(navigation)?.View).OfType<Toolbar>().FirstOrDefault(t => t.NavigationIcon != null) is { } toolbar)
            {
                shown.Add(new Shown("toolbar", navigation.StackDepth > 1 ? "← back" : "☰ menu", true, toolbar.PerformNavigationClick));
            }
            shown.AddRange(pages.SelectMany(p => p.ToolbarItems).Where(t => t.Order != ToolbarItemOrder.Secondary)
                .Select(t => new Shown("toolbar", t.Text, t.IsEnabled, t.IsEnabled ? ((IMenuItemController)t).Activate : null)));
            Show(pages.OfType<FlyoutPage>().FirstOrDefault(f => f.IsPresented)?.Flyout ?? pages.LastOrDefault(), shown);
            Show(PopupNavigation.PopupStack.LastOrDefault(), shown);
            return shown;
        }

        /// <summary>The visible elements under this one: text, entries, buttons, switches, pickers, tappable images, list rows,
        /// native tab strips.</summary>
        private static void Show(Element element, List<Shown> shown)
        {
            Shown Item(VisualElement e, string kind, string text, Action<string> input = null) =>
                new Shown(kind, text, e.IsEnabled, e.IsEnabled ? TapAt(e) : null, e.IsEnabled ? input : null);
            switch (element)
            {
                case null:
                case VisualElement { IsVisible: false }:
                    break;
                case Label label when !string.IsNullOrEmpty(label.Text ?? label.FormattedText?.ToString()):
                    shown.Add(Item(label, null, label.Text ?? label.FormattedText.ToString()));
                    break;
                case Button button:
                    shown.Add(Item(button, "button", button.Text));
                    break;
                case Entry entry:
                    shown.Add(Item(entry, $"entry: {entry.Placeholder}", entry.IsPassword ? new string('•', entry.Text?.Length ?? 0) : entry.Text, text =>
                    {
                        entry.Text = text;
                        entry.SendCompleted();
                    }));
                    break;
                case Editor editor:
                    shown.Add(Item(editor, $"editor: {editor.Placeholder}", editor.Text, text =>
                    {
                        editor.Text = text;
                        editor.SendCompleted();
                    }));
                    break;
                case SearchBar search:
                    shown.Add(Item(search, $"search: {search.Placeholder}", search.Text, text =>
                    {
                        search.Text = text;
                        ((ISearchBarController)search).OnSearchButtonPressed();
                    }));
                    break;
                case Switch toggle:
                    shown.Add(Item(toggle, "switch", toggle.IsToggled ? "on" : "off"));
                    break;
                case Picker picker:
                    shown.Add(Item(picker, $"picker: {picker.Title}", picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : null,
                        value => picker.SelectedIndex = picker.Items.IndexOf(value)));
                    break;
                case DatePicker date:
                    shown.Add(Item(date, "date", date.Date.ToString(date.Format), value => date.Date = DateTime.Parse(value)));
                    break;
                case TimePicker time:
                    shown.Add(Item(time, "time", DateTime.Today.Add(time.Time).ToString(time.Format), value => time.Time = TimeSpan.Parse(value)));
                    break;
                case Image image when image.GestureRecognizers.Count > 0:
                    shown.Add(Item(image, "image", (image.Source as FileImageSource)?.File ?? image.AutomationId));
                    break;
                case ListView list:
                    var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    for (var group = 0; group < (list.IsGroupingEnabled ? items.Count : 1); group++)
                    {
                        var rows = list.IsGroupingEnabled ? items.GetGroup(group) : items;
                        if (list.IsGroupingEnabled)
                        {
                            shown.Add(new Shown("group", Row(items[group]), true, null));
                        }
                        for (var row = 0; row < rows.Count; row++)
                        {
                            var (g, r, cell) = (group, row, rows[row]);
                            shown.Add(new Shown("row", Row(cell), list.IsEnabled, list.IsEnabled ? () => list.NotifyRowTapped(g, r, cell) : null));
                        }
                    }
                    break;
                case View view when Native(Platform.GetRenderer(view)?.View).OfType<TabWidget>().FirstOrDefault() is { } tabs:
                    shown.AddRange(Enumerable.Range(0, tabs.TabCount).Select(tabs.GetChildTabViewAt).Select(tab =>
                        new Shown("tab", string.Join(" ", ShowNative(tab).Select(s => s.Text)) + (tab.Selected ? " (selected)" : null), view.IsEnabled, () => tab.PerformClick())));
                    break;
                case TableView table:
                    foreach (var cell in table.Root.SelectMany(section => section))
                    {
                        Show(cell, shown);
                    }
                    break;
                case ViewCell cell:
                    Show(cell.View, shown);
                    break;
                default:
                    // A grid's children as it lays them out: row by row.
                    foreach (var child in ((IElementController)element).LogicalChildren.OrderBy(c => element is Grid ? (Grid.GetRow(c), Grid.GetColumn(c)) : default))
                    {
                        Show(child, shown);
                    }
                    break;
            }
        }

        /// <summary>A row's texts: a text cell's text and detail, or what its view shows.</summary>
        private static string Row(Cell cell)
        {
            var shown = new List<Shown>();
            Show(cell, shown);
            return string.Join(" | ", (cell is TextCell text ? new[] { text.Text, text.Detail } : shown.Select(s => s.Text)).Where(t => !string.IsNullOrEmpty(t)));
        }

        /// <summary>What a finger there sets off: the first button, switch, tap gesture or list row from the element up; a
        /// disabled one takes the touch and does nothing.</summary>
        private static Action TapAt(Element element)
        {
            for (; element != null; element = element.Parent)
            {
                Action tap = element switch
                {
                    Button button => ((IButtonController)button).SendClicked,
                    Switch toggle => () => toggle.IsToggled = !toggle.IsToggled,
                    View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList() is { Count: > 0 } taps => () => taps.ForEach(t => t.SendTapped(view)),
                    _ => null,
                };
                if (tap != null)
                {
                    return ((VisualElement)element).IsEnabled ? tap : null;
                }
            }
            return null;
        }

        /// <summary>What a native view shows: texts, entries (typed as the keyboard does) and list rows (tapped).</summary>
        private static IEnumerable<Shown> ShowNative(AView view) => view switch
        {
            null or { Visibility: not Android.Views.ViewStates.Visible } => Enumerable.Empty<Shown>(),
            EditText entry => new[] { new Shown($"entry: {entry.Hint}", entry.Text, true, null, text => entry.Text = text) },
            AListView rows => Enumerable.Range(0, rows.ChildCount).Select(i => new Shown("row", string.Join(" | ", ShowNative(rows.GetChildAt(i)).Select(s => s.Text)), true,
                () => rows.PerformItemClick(rows.GetChildAt(i), i, i))),
            TextView text => new[] { new Shown(null, text.Text, true, null) },
            ViewGroup group => Enumerable.Range(0, group.ChildCount).SelectMany(i => ShowNative(group.GetChildAt(i))),
            _ => Enumerable.Empty<Shown>(),
        };

        private static IEnumerable<AView> Native(AView view) => view == null
            ? Enumerable.Empty<AView>()
            : new[] { view }.Concat(view is ViewGroup group ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Native(group.GetChildAt(i))) : Enumerable.Empty<AView>());

        /// <summary>Does what the element numbered so on the screen takes, or else the first that takes it showing that text (then
        /// the first whose text has it).</summary>
        private void Touch(string target, Func<Shown, Action> action)
        {
            var shown = OnScreen();
            var takes = shown.Where(s => action(s) != null).ToList();
            var found = int.TryParse(target, out var number) && number >= 1 && number <= shown.Count ? shown[number - 1]
                : takes.FirstOrDefault(s => s.Text == target) ?? takes.FirstOrDefault(s => s.Text?.Contains(target, StringComparison.OrdinalIgnoreCase) == true);
            if (found == null || action(found) == null)
            {
                _output.WriteLine($"[Screen] nothing happens at {target}");
                return;
            }
            action(found)();
        }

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

        /// <summary>One thing on screen: its kind (null for text), its text, and what a tap and the keyboard or a pick do there.</summary>
        private sealed record Shown(string Kind, string Text, bool Enabled, Action Tap, Action<string> Input = null);
    }
}
