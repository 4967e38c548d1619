// Stand-in for Rg.Plugins.Popup (not served here): popup pages, their animations and the popup stack,
// written from the app's callers (002 MainActivity, 009 popup views) and the Prism popup navigation.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static Android.Content.Context Context { get; private set; }

        public static void Init(Android.Content.Context context) => Context = context;

        /// <summary>
        /// The top popup handles Back first: unless its OnBackButtonPressed takes it, the popup closes.
        /// Without popups the handler runs. Returns whether a popup was open.
        /// </summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var stack = PopupNavigation.PopupStack;
            if (stack.Count == 0)
            {
                backPressedHandler?.Invoke();
                return false;
            }
            var top = stack[stack.Count - 1];
            if (!top.SendBackButtonPressed())
            {
                _ = PopupNavigation.RemovePageAsync(top);
            }
            return true;
        }
    }
}

namespace Rg.Plugins.Popup.Services
{
    /// <summary>The popup stack, above the application's pages.</summary>
    public static class PopupNavigation
    {
        private static readonly List<PopupPage> Stack = new List<PopupPage>();

        public static IReadOnlyList<PopupPage> PopupStack => Stack.AsReadOnly();

        /// <summary>Raised after a popup left the stack, however it was closed.</summary>
        public static event EventHandler<PopupPage> Popped;

        public static Task PushAsync(PopupPage page, bool animate = true)
        {
            Stack.Add(page);
            page.Parent = Application.Current;
            ((IPageController)page).SendAppearing();
            return Task.CompletedTask;
        }

        public static Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (Stack.Remove(page))
            {
                ((IPageController)page).SendDisappearing();
                page.Parent = null;
                Popped?.Invoke(null, page);
            }
            return Task.CompletedTask;
        }
    }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;

        public bool HasSystemPadding { get; set; } = true;

        public Animations.IPopupAnimation Animation { get; set; } = new Animations.ScaleAnimation();

        /// <summary>False lets Back close the popup.</summary>
        protected override bool OnBackButtonPressed() => false;
    }
}

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public interface IPopupAnimation
    {
    }

    public abstract class BaseAnimation : IPopupAnimation
    {
        public uint DurationIn { get; set; } = 200;

        public uint DurationOut { get; set; } = 200;

        public Easing EasingIn { get; set; } = Easing.Linear;

        public Easing EasingOut { get; set; } = Easing.Linear;

        public bool HasBackgroundAnimation { get; set; } = true;
    }

    public class MoveAnimation : BaseAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Bottom;

        public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Bottom;
    }

    public class ScaleAnimation : MoveAnimation
    {
        public ScaleAnimation()
        {
            PositionIn = PositionOut = MoveAnimationOptions.Center;
        }

        public double ScaleIn { get; set; } = 0.8;

        public double ScaleOut { get; set; } = 0.8;
    }
}
