// Stand-in for Acr.UserDialogs (not served here): UserDialogs.Init / Instance and IUserDialogs, written from the app's
// callers. Every dialog is written to the console and answered at once, by the host's queued answer or the default button.
namespace Acr.UserDialogs
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IUserDialogs
    {
        void ShowLoading(string title, MaskType? maskType = null);

        void HideLoading();

        Task AlertAsync(string message, string title = null, string okText = null);

        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);

        void Toast(ToastConfig config);

        Task<PromptResult> PromptAsync(PromptConfig config);

        Task<LoginResult> LoginAsync(LoginConfig config);

        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);

        void ActionSheet(ActionSheetConfig config);
    }

    public static class UserDialogs
    {
        /// <summary>
        /// Answers the host program queues for the next dialogs, taken in order: a bool for a confirm, a
        /// PromptResult for a prompt, a LoginResult for a login, a button's text for an action sheet; or, for any of
        /// them, the text a person answers (a confirm's button, a prompt's text, "user password" for a login). A dialog
        /// whose answer is not at the head of the queue gets the default button (OK, an empty entry, the first option).
        /// </summary>
        public static readonly ConcurrentQueue<object> Answers = new ConcurrentQueue<object>();

        /// <summary>The title of the loading mask on screen, or null when none shows.</summary>
        public static string Loading { get; internal set; }

        public static IUserDialogs Instance { get; } = new ConsoleUserDialogs();

        /// <summary>Takes the activity the dialogs would show on; the console needs none.</summary>
        public static void Init(Android.App.Activity activity)
        {
        }

        internal static T Answer<T>(T defaultAnswer, Func<string, T> fromText = null)
        {
            return !Answers.TryPeek(out object answer) ? defaultAnswer
                : answer is T typed && Answers.TryDequeue(out _) ? typed
                : answer is string text && fromText != null && Answers.TryDequeue(out _) ? fromText(text) : defaultAnswer;
        }
    }

    /// <summary>SafeRunOnUi on the activity: runs the action on the UI thread; a failure is written, not thrown.</summary>
    public static class ActivityExtensions
    {
        public static void SafeRunOnUi(this Android.App.Activity activity, Action action)
        {
            activity.RunOnUiThread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Console.WriteLine($"[UserDialogs] {e}");
                }
            });
        }
    }

    internal class ConsoleUserDialogs : IUserDialogs
    {
        private static void Write(string kind, string text)
        {
            Console.WriteLine($"[UserDialogs] {kind}: {text}");
        }

        public void ShowLoading(string title, MaskType? maskType = null)
        {
            UserDialogs.Loading = title ?? string.Empty;
            Write("Loading", title);
        }

        public void HideLoading()
        {
            UserDialogs.Loading = null;
            Write("Loading", "hidden");
        }

        public Task AlertAsync(string message, string title = null, string okText = null)
        {
            Write("Alert", $"{title} - {message} [{okText ?? "OK"}]");
            return Task.CompletedTask;
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            bool ok = UserDialogs.Answer(true, text => string.Equals(text, okText ?? "OK", StringComparison.OrdinalIgnoreCase));
            Write("Confirm", $"{title} - {message} [{okText ?? "OK"}|{cancelText ?? "Cancel"}] -> {(ok ? okText ?? "OK" : cancelText ?? "Cancel")}");
            return Task.FromResult(ok);
        }

        public void Toast(ToastConfig config)
        {
            Write("Toast", config.Message);
        }

        public Task<PromptResult> PromptAsync(PromptConfig config)
        {
            PromptResult result = UserDialogs.Answer(new PromptResult { Ok = true, Text = string.Empty }, text => new PromptResult { Ok = true, Text = text });
            Write("Prompt", $"{config.Title} - {config.Message} [{config.OkText}|{config.CancelText}] -> {(result.Ok ? "'" + result.Text + "'" : config.CancelText)}");
            return Task.FromResult(result);
        }

        public Task<LoginResult> LoginAsync(LoginConfig config)
        {
            LoginResult result = UserDialogs.Answer(new LoginResult { Ok = true, LoginText = string.Empty, Password = string.Empty },
                text => new LoginResult { Ok = true, LoginText = text.Split(' ', 2)[0], Password = text.Split(' ', 2).ElementAtOrDefault(1) ?? string.Empty });
            Write("Login", $"{config.Title} - {config.Message} [{config.OkText}|{config.CancelText}] -> {(result.Ok ? result.LoginText : config.CancelText)}");
            return Task.FromResult(result);
        }

        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            string choice = UserDialogs.Answer(buttons.FirstOrDefault() ?? cancel);
            Write("ActionSheet", $"{title} [{string.Join("|", buttons.Append(cancel))}] -> {choice}");
            return Task.FromResult(choice);
        }

        public void ActionSheet(ActionSheetConfig config)
        {
            string choice = UserDialogs.Answer(config.Options.Count > 0 ? config.Options[0].Text : config.Destructive.Text);
            Write("ActionSheet", $"{config.Title} [{string.Join("|", config.Options.Select(o => o.Text).Append(config.Destructive.Text))}] -> {choice}");
            (config.Options.FirstOrDefault(o => o.Text == choice).Action ?? config.Destructive.Action)?.Invoke();
        }
    }
}
