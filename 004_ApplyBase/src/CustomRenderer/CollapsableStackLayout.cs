/*
 * A StackLayout that shows or hides itself with animation when its bindable LayoutMode changes.
 * Expanded makes it visible, lays it out at zero height, then fades its children in. Collapsed
 * shrinks its height to zero while fading the children out, then hides it. Default changes
 * nothing.
 */
using System;
using System.Linq;
using Apply.Core.Enumerations;
using Xamarin.Forms;
using Apply.Core.Constants;

namespace Apply.Base.CustomRenderer
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class CollapsableStackLayout : StackLayout
    {
        public static readonly BindableProperty LayoutModeProperty = BindableProperty.Create("LayoutMode",
            typeof(LayoutType), typeof(CollapsableStackLayout), LayoutType.Default,
            BindingMode.OneWay, propertyChanged: LayoutMode_Changed);

        public LayoutType LayoutMode
        {
            get => (LayoutType)GetValue(LayoutModeProperty);
            set => SetValue(LayoutModeProperty, value);
        }

        private static async void LayoutMode_Changed(BindableObject bindable, object oldValue, object newValue)
        {
            // Only instances of this type react, and Default keeps whatever visibility the layout
            // already has.
            if (oldValue != newValue && newValue != null && bindable is CollapsableStackLayout collapsableLayout)
            {
                switch ((LayoutType)newValue)
                {
                    case LayoutType.Default:
                        break;

                    case LayoutType.Expanded:
                        collapsableLayout.IsVisible = true;
                        await ShowLayoutAnimatedAsync(collapsableLayout);
                        break;

                    case LayoutType.Collapsed:
                        await HideLayoutAnimatedAsync(collapsableLayout);
                        collapsableLayout.IsVisible = false;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(nameof(newValue), newValue, "Invalid value of LayoutType");
                }
            }
        }

        private static async System.Threading.Tasks.Task HideLayoutAnimatedAsync(
            CollapsableStackLayout collapsableLayout)
        {
            // The height is saved before shrinking so the bounds can be restored afterwards. For
            // example, a height of 200 animates to 0 and is then laid out at 200 again.
            var rectHeight = collapsableLayout.Height;
            var rect = new Rectangle(collapsableLayout.X, collapsableLayout.Y, collapsableLayout.Width, 0);

            // The child fades start before LayoutTo is awaited, so they run alongside the height
            // animation over the same duration.
            System.Threading.Tasks.Task<bool[]> whenAll = System.Threading.Tasks.Task.WhenAll(
                collapsableLayout.Children.Select(x =>
                    x.FadeTo(0, AppConstants.AnimationDuration, Easing.CubicOut)));

            await collapsableLayout.LayoutTo(rect, AppConstants.AnimationDuration, Easing.CubicOut);

            await whenAll;

            // Opacity is set to zero before the full height is restored, so the restore is not
            // seen before IsVisible is cleared.
            collapsableLayout.Opacity = 0;
            rect.Height = rectHeight;
            collapsableLayout.Layout(rect);
        }

        private static async System.Threading.Tasks.Task ShowLayoutAnimatedAsync(CollapsableStackLayout collapsableLayout)
        {
            // Opacity stays at zero during the zero-height layout so the jump is hidden. The
            // children fade from their current opacity, which is 0 after a collapse.
            collapsableLayout.Opacity = 0;
            var rect = new Rectangle(collapsableLayout.X, collapsableLayout.Y, collapsableLayout.Width, 0);

            collapsableLayout.Layout(rect);
            collapsableLayout.Opacity = 1;

            await System.Threading.Tasks.Task.WhenAll(collapsableLayout.Children.Select(x =>
                x.FadeTo(1, AppConstants.AnimationDuration, Easing.CubicIn)));
        }
    }
}
