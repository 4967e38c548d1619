/*
 * UI feedback contract covering loading indicators, message boxes, toasts, prompts, menus and
 * action sheets; every interactive member is asynchronous and completes with the user's response.
 */
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Apply.Base.Services.Interfaces
{
    public interface IDisplayService
    {
        void ShowLoading(string title);

        void HideLoading();

        Task ShowMessageAsync(string title, string message);

        Task ShowMessageAsync(string title, string message, string buttonText);

        /// <summary>
        /// The two-button overload reports the choice as a bool.
        /// </summary>
        Task<bool> ShowMessageAsync(string title, string message, string buttonConfirmText, string buttonCancelText);

        /// <summary>
        /// The three-button overload reports the chosen button as a string, matching
        /// IPlatformDialogService.ConfirmAsync.
        /// </summary>
        Task<string> ShowMessageAsync(string title, string message, string positiveButtonText, string neutralButtonText, string cancelButtonText);

        /// <summary>
        /// Toasts default to NotificationType.Error when no type is passed.
        /// </summary>
        void ShowToastMessage(string message, NotificationType notificationType = NotificationType.Error);

        /// <summary>
        /// inputType defaults to InputType.String when omitted.
        /// </summary>
        Task<PromptResultEntity> PromptAsync(string title, string message, string placeholder, string okText, string cancelText, InputType inputType = InputType.String);

        Task<LoginResultEntity> LoginPromptAsync(string title, string message, string loginPlaceholder, string passwordPlaceholder, string okText, string cancelText);

        Task<T> ShowMenuAsync<T>(string title, List<T> popupList, T selectedItem);

        Task<string> ShowActionSheetAsync(string title, string cancel, string[] buttons);

        /// <summary>
        /// The generic overload accepts any items; displayTextFunc is optional and defaults to
        /// null.
        /// </summary>
        Task<T> ShowActionSheetAsync<T>(string title, string cancel, IEnumerable<T> buttons, Func<T, string> displayTextFunc = null);
    }
}
