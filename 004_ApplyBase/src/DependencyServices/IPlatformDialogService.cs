/*
 * Platform dialogs for text prompts, login prompts, three-button confirmation and item menus, each
 * returned as a task that completes with the user's answer.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Enumerations;

namespace Apply.Base.DependencyServices
{
    public interface IPlatformDialogService
    {
        /// <summary>
        /// isCancellable is passed separately from cancelText, so whether the prompt can be
        /// cancelled is chosen on its own.
        /// </summary>
        Task<PromptResultEntity> PromptAsync(string title, string cancelText, bool isCancellable, string message, string okText, string placeholder, InputType inputType);
        Task<LoginResultEntity> LoginPromptAsync(string title, string message, string loginPlaceholder, string passwordPlaceholder, string okText, string cancelText);
        Task<string> ConfirmAsync(string title, string message, string positiveButtonText, string neutralButtonText, string cancelButtonText);
        /// <summary>
        /// selectedItem defaults to default(T) and the token source to null, so callers may omit
        /// both.
        /// </summary>
        Task<T> DisplayMenuAsync<T>(List<T> popMenuItems, string title, T selectedItem = default, CancellationTokenSource cancellationTokenSource = null);
    }
}
