// Stand-in for Acr.UserDialogs (not served here): the configs, results and enums the app's callers set and read.
namespace Acr.UserDialogs
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public enum MaskType
    {
        Black
    }

    public enum InputType
    {
        Default,
        EmailAddress,
        Number,
        Password,
        DecimalNumber
    }

    public class AlertConfig
    {
        public static int? DefaultAndroidStyleId { get; set; }
    }

    public class ConfirmConfig
    {
        public static int? DefaultAndroidStyleId { get; set; }
    }

    public class ToastAction
    {
        public Action Action { get; set; }

        public string Text { get; set; }

        public Color? TextColor { get; set; }
    }

    public class ToastConfig
    {
        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; set; }

        public ToastAction Action { get; set; }

        public Color? BackgroundColor { get; set; }

        public Color? MessageTextColor { get; set; }

        public TimeSpan Duration { get; set; }
    }

    public class PromptConfig
    {
        public static int? DefaultAndroidStyleId { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string Placeholder { get; set; }

        public string OkText { get; set; } = "OK";

        public string CancelText { get; set; } = "Cancel";

        public bool IsCancellable { get; set; }

        public int? AndroidStyleId { get; set; } = DefaultAndroidStyleId;

        public InputType InputType { get; set; }
    }

    public class PromptResult
    {
        public bool Ok { get; set; }

        public string Text { get; set; }

        public string Value => Text;
    }

    public class LoginConfig
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string LoginPlaceholder { get; set; }

        public string PasswordPlaceholder { get; set; }

        public string OkText { get; set; } = "OK";

        public string CancelText { get; set; } = "Cancel";

        public int? AndroidStyleId { get; set; }
    }

    public class LoginResult
    {
        public bool Ok { get; set; }

        public string LoginText { get; set; }

        public string Password { get; set; }
    }

    /// <summary>
    /// An action sheet: a title, a destructive (cancel) option and the options added in order.
    /// </summary>
    public class ActionSheetConfig
    {
        public static int? DefaultAndroidStyleId { get; set; }

        public string Title { get; private set; }

        internal (string Text, Action Action) Destructive { get; private set; }

        internal List<(string Text, Action Action)> Options { get; } = new List<(string Text, Action Action)>();

        public ActionSheetConfig SetTitle(string title)
        {
            Title = title;
            return this;
        }

        /// <summary>
        /// The icon argument is dropped and only the text and action are stored, whereas
        /// Acr.UserDialogs keeps the icon on the option it builds.
        /// </summary>
        public ActionSheetConfig SetDestructive(string text, Action action, string icon)
        {
            Destructive = (text, action);
            return this;
        }

        /// <summary>
        /// Also ignores icon, which Acr.UserDialogs keeps and shows beside the option.
        /// </summary>
        public ActionSheetConfig Add(string text, Action action, string icon)
        {
            Options.Add((text, action));
            return this;
        }
    }
}
