/*
 * Works the same way as the grid version for a stack layout. One tap recognizer, added when the
 * layout is constructed, runs Command with CommandParameter only while the layout is enabled and
 * CanExecute allows it. BackgroundColor follows IsSelected: it is SelectedBackgroundColor while
 * selected and Color.Default once deselected.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Stack layout that runs Command with CommandParameter when tapped while enabled, and takes
    /// SelectedBackgroundColor while IsSelected (the default background otherwise).
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class TappableStackLayout : StackLayout
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command),
            typeof(ICommand), typeof(TappableStackLayout));

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter),
            typeof(object), typeof(TappableStackLayout));

        /// <summary>
        /// Because the default is false and the callback fires only on change, an initial
        /// BackgroundColor stays until IsSelected first changes. After true and then false, the
        /// background is Color.Default rather than the original.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected),
            typeof(bool), typeof(TappableStackLayout), false,
            propertyChanged: (b, o, n) => ((VisualElement)b).BackgroundColor = (bool)n ? ((TappableStackLayout)b).SelectedBackgroundColor : Color.Default);

        /// <summary>
        /// While unselected, color changes are only stored. They show once IsSelected becomes true.
        /// </summary>
        public static readonly BindableProperty SelectedBackgroundColorProperty = BindableProperty.Create(nameof(SelectedBackgroundColor),
            typeof(Color), typeof(TappableStackLayout), Color.Default,
            propertyChanged: (b, o, n) => { if (((TappableStackLayout)b).IsSelected) ((VisualElement)b).BackgroundColor = (Color)n; });

        public TappableStackLayout()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                // A null Command fails the comparison with true, so the tap does nothing.
                // CanExecute is checked on each tap.
                if (IsEnabled && Command?.CanExecute(CommandParameter) == true)
                {
                    Command.Execute(CommandParameter);
                }
            };
            GestureRecognizers.Add(tap);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public Color SelectedBackgroundColor
        {
            get => (Color)GetValue(SelectedBackgroundColorProperty);
            set => SetValue(SelectedBackgroundColorProperty, value);
        }
    }
}
