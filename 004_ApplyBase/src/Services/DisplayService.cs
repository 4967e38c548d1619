/*
 * Presents loading indicators, alerts, confirmations, toasts, text and login prompts, menus and
 * action sheets. Most calls go to Acr.UserDialogs or to a platform dialog service. Loading and
 * toast calls are queued on the main thread through the device service and return at once; the
 * other calls are awaited dialogs. Prompt and login prompt go to the platform dialog service on
 * Android; on other platforms they build a UserDialogs config here. Static switches turn a
 * NotificationType into a toast's duration and button colour.
 */
namespace Apply.Base.Services;

using Acr.UserDialogs;
using Apply.Base.DependencyServices;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Prism.AppModel;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

public class DisplayService : IDisplayService
{
    /// <summary>
    /// Dark grey background used for every toast; the message text is always white.
    /// </summary>
    private static readonly Color ToastBackgroundColor = Color.FromArgb(42, 42, 42);
    /// <summary>
    /// Error and warning toasts last 8 seconds, success and information toasts 5 seconds, chosen
    /// through GetToastDuration and GetToastTimeSpan.
    /// </summary>
    private static readonly TimeSpan LongToastDurationTimeSpan = TimeSpan.FromSeconds(8);
    private static readonly TimeSpan ShortToastDurationTimeSpan = TimeSpan.FromSeconds(5);

    private readonly IUserDialogs _userDialogs;
    private readonly IResourceService _resourceService;
    private readonly IPlatformDialogService _platformDialogService;
    private readonly IDeviceService _deviceService;

    public DisplayService(IUserDialogs userDialogs, IResourceService resourceService, IPlatformDialogService platformDialogService, IDeviceService deviceService)
    {
        _userDialogs = userDialogs;
        _resourceService = resourceService;
        _platformDialogService = platformDialogService;
        _deviceService = deviceService;
    }

    /// <summary>
    /// Errors and warnings stay on screen longer than successes and information. Any NotificationType not listed
    /// here throws, so a new enum value must be added to this switch and to GetToastButtonColor.
    /// </summary>
    private static ToastDuration GetToastDuration(NotificationType notificationType)
        => notificationType switch
        {
            NotificationType.Error => ToastDuration.Long,
            NotificationType.Success => ToastDuration.Short,
            NotificationType.Warning => ToastDuration.Long,
            NotificationType.Information => ToastDuration.Short,
            _ => throw new ArgumentOutOfRangeException(nameof(notificationType), notificationType, null)
        };

    /// <summary>
    /// Second step of the duration lookup: for example, Error gives ToastDuration.Long, which
    /// becomes 8 seconds here.
    /// </summary>
    private static TimeSpan GetToastTimeSpan(ToastDuration toastDuration)
        => toastDuration switch
        {
            ToastDuration.Long => LongToastDurationTimeSpan,
            ToastDuration.Short => ShortToastDurationTimeSpan,
            _ => throw new ArgumentOutOfRangeException(nameof(toastDuration), toastDuration, null)
        };

    /// <summary>
    /// Sets the colour of the toast's OK button text. Information uses white, the same colour as
    /// the message text.
    /// </summary>
    private static Color GetToastButtonColor(NotificationType notificationType)
        => notificationType switch
        {
            NotificationType.Error => Color.Red,
            NotificationType.Success => Color.Green,
            NotificationType.Warning => Color.OrangeRed,
            NotificationType.Information => Color.White,
            _ => throw new ArgumentOutOfRangeException(nameof(notificationType), notificationType, null)
        };

    /// <summary>
    /// String maps to the default keyboard. Unknown values throw instead of falling back to
    /// Default.
    /// </summary>
    private static Acr.UserDialogs.InputType GetInputType(Core.Enumerations.InputType inputType)
        => inputType switch
        {
            Core.Enumerations.InputType.String => Acr.UserDialogs.InputType.Default,
            Core.Enumerations.InputType.Email => Acr.UserDialogs.InputType.EmailAddress,
            Core.Enumerations.InputType.Number => Acr.UserDialogs.InputType.Number,
            Core.Enumerations.InputType.Password => Acr.UserDialogs.InputType.Password,
            Core.Enumerations.InputType.Decimal => Acr.UserDialogs.InputType.DecimalNumber,
            _ => throw new ArgumentOutOfRangeException(nameof(inputType), inputType, null)
        };

    /// <summary>
    /// Returns 0 on any device that is not an Android tablet. On an Android tablet it returns the
    /// theme id from the resource service, or null if that service is null.
    /// </summary>
    private int? GetAndroidStyleId()
    {
        if (_deviceService.Idiom != Xamarin.Forms.TargetIdiom.Tablet || _deviceService.RuntimePlatform != RuntimePlatform.Android)
        {
            return 0;
        }

        return _resourceService?.AndroidDialogThemeId;
    }

    /// <summary>
    /// The spinner is only queued on the main thread, so it may not be visible yet when this method
    /// returns. The black mask covers the page behind it.
    /// </summary>
    public void ShowLoading(string title)
    {
        _deviceService.BeginInvokeOnMainThread(() =>
        {
            _userDialogs.ShowLoading(title, MaskType.Black);
        });
    }

    /// <summary>
    /// Also queued on the main thread, so the spinner may still be showing when this returns.
    /// </summary>
    public void HideLoading()
    {
        _deviceService.BeginInvokeOnMainThread(() =>
        {
            _userDialogs.HideLoading();
        });
    }

    /// <summary>
    /// UserDialogs takes the message before the title, so the arguments are passed in reverse
    /// order.
    /// </summary>
    public async Task ShowMessageAsync(string title, string message)
    {
        await _userDialogs.AlertAsync(message, title, null);
    }

    public async Task ShowMessageAsync(string title, string message, string buttonText)
    {
        await _userDialogs.AlertAsync(message, title, buttonText);
    }

    /// <summary>
    /// Completes with true when the confirm button is chosen and false when the cancel button is
    /// chosen.
    /// </summary>
    public async Task<bool> ShowMessageAsync(string title, string message, string buttonConfirmText,
        string buttonCancelText)
    {
        return await _userDialogs.ConfirmAsync(message, title, buttonConfirmText, buttonCancelText);
    }

    /// <summary>
    /// A three-button dialog that the UserDialogs calls here do not offer. The platform service's
    /// string result is returned unchanged.
    /// </summary>
    public async Task<string> ShowMessageAsync(string title, string message, string positiveButtonText,
        string neutralButtonText, string cancelButtonText)
    {
        return await _platformDialogService.ConfirmAsync(title, message, positiveButtonText, neutralButtonText,
            cancelButtonText);
    }

    /// <summary>
    /// A null message is ignored without any error. An empty or blank message is still shown.
    /// </summary>
    public void ShowToastMessage(string message, NotificationType notificationType)
    {
        if (message == null)
        {
            return;
        }

        _deviceService.BeginInvokeOnMainThread(() =>
        {
            // The OK action has no callback, so tapping it only dismisses the toast. If
            // _userDialogs is null, nothing is shown.
            _userDialogs?.Toast(new ToastConfig(message)
            {
                Message = message,
                Action = new ToastAction
                {
                    Action = null,
                    Text = ButtonTexts.Ok,
                    TextColor = GetToastButtonColor(notificationType)
                },
                BackgroundColor = ToastBackgroundColor,
                Duration = GetToastTimeSpan(GetToastDuration(notificationType)),
                MessageTextColor = Color.White
            });
        });
    }

    /// <summary>
    /// The Android branch passes the platform service's result through and never uses GetInputType
    /// or GetAndroidStyleId. Note that its argument order differs from the PromptConfig fields:
    /// title, cancel text, cancellable flag, message, OK text, placeholder, input type.
    /// </summary>
    public async Task<PromptResultEntity> PromptAsync(string title, string message, string placeholder,
        string okText,
        string cancelText, Core.Enumerations.InputType inputType = Core.Enumerations.InputType.String)
    {
        if (_deviceService.RuntimePlatform == RuntimePlatform.Android)
        {
            return await _platformDialogService.PromptAsync(title, cancelText, true, message, okText, placeholder,
                inputType);
        }

        Acr.UserDialogs.PromptResult promptResult = await _userDialogs.PromptAsync(new PromptConfig
        {
            Title = title,
            CancelText = cancelText,
            IsCancellable = true,
            Message = message,
            OkText = okText,
            Placeholder = placeholder,
            AndroidStyleId = GetAndroidStyleId(),
            InputType = GetInputType(inputType)
        });

        // A null result gives null Value and Text and IsSuccess false, so callers can treat it as
        // a cancel.
        return new PromptResultEntity
        {
            Value = promptResult?.Value,
            Text = promptResult?.Text,
            IsSuccess = promptResult?.Ok ?? false
        };
    }

    /// <summary>
    /// Splits by platform in the same way as PromptAsync. On non-Android platforms the UserDialogs
    /// result is read without a null check.
    /// </summary>
    public async Task<LoginResultEntity> LoginPromptAsync(string title, string message, string loginPlaceholder,
        string passwordPlaceholder, string okText, string cancelText)
    {
        if (_deviceService.RuntimePlatform == RuntimePlatform.Android)
        {
            return await _platformDialogService.LoginPromptAsync(title, message, loginPlaceholder, passwordPlaceholder,
                okText, cancelText);
        }

        LoginResult loginResult = await _userDialogs.LoginAsync(new LoginConfig
        {
            PasswordPlaceholder = passwordPlaceholder,
            CancelText = cancelText,
            LoginPlaceholder = loginPlaceholder,
            Message = message,
            OkText = okText,
            Title = title,
            AndroidStyleId = GetAndroidStyleId()
        });

        // The library's LoginText becomes the entity's UserName.
        return new LoginResultEntity
        {
            Password = loginResult.Password,
            UserName = loginResult.LoginText
        };
    }

    /// <summary>
    /// The platform service takes the list first, then the title, then the selected item, so the
    /// arguments are reordered.
    /// </summary>
    public async Task<T> ShowMenuAsync<T>(string title, List<T> popupList, T selectedItem)
    {
        return await _platformDialogService.DisplayMenuAsync(popupList, title, selectedItem);
    }

    /// <summary>
    /// Shows no destructive button; the two nulls fill the destructive-text and cancellation-token
    /// parameters. The library's string result is returned as it is.
    /// </summary>
    public async Task<string> ShowActionSheetAsync(string title, string cancel, string[] buttons)
    {
        return await _userDialogs.ActionSheetAsync(title, cancel, null, null, buttons);
    }

    /// <summary>
    /// This is necessary because ActionSheetConfig.SetDestructive and ActionSheetConfig.Add
    /// triggers the action to execute when setting the options, whereas we want to it to
    /// execute when the option is selected in the actual ActionSheet UI.
    /// For example: https://github.com/aritchie/userdialogs/pull/487
    /// </summary>
    public Task<T> ShowActionSheetAsync<T>(string title, string cancel, IEnumerable<T> buttons,
        Func<T, string> displayTextFunc = null)
    {
        // The returned task completes only when one of the callbacks below runs. Nothing else
        // completes it.
        var taskCompletionSource = new TaskCompletionSource<T>();

        // Cancel is shown as the destructive option and yields default(T), for example null for a
        // reference type or 0 for an int.
        ActionSheetConfig cfg = new ActionSheetConfig()
            .SetTitle(title)
            .SetDestructive(cancel, () => taskCompletionSource.TrySetResult(default), null);

        // Button text comes from displayTextFunc when it is given and returns non-null. Otherwise
        // button.ToString() is used, so a null button would throw here.
        foreach (T button in buttons)
        {
            // TrySetResult lets the first selection win; any later callback is ignored and does
            // not throw.
            cfg.Add(displayTextFunc?.Invoke(button) ?? button.ToString(), () => { taskCompletionSource.TrySetResult(button); }, null);
        }

        // ActionSheet is not awaited, so the method returns the pending task right away.
        _userDialogs.ActionSheet(cfg);

        return taskCompletionSource.Task;
    }
}
