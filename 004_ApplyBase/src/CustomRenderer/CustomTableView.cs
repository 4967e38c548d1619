/*
 * Extends the table view with four bindable settings: separator visibility, theme style, separator
 * width and section display. A platform renderer reads these settings to style the table, and this
 * class only stores them. Each setting defaults to its enum's Default member, so an unset property
 * changes nothing.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer.Enumerations;
using Apply.Core.Enumerations;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Table view whose separators and section headers the platform renderer styles.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CustomTableView : TableView
    {
        /// <summary>
        /// Registering through BindableProperty lets XAML, styles and bindings set the value, and
        /// nameof keeps the registered name equal to the CLR property below.
        /// </summary>
        public static readonly BindableProperty SeparatorVisibilityProperty = BindableProperty.Create(nameof(SeparatorVisibility),
            typeof(SeparatorVisibility), typeof(CustomTableView), SeparatorVisibility.Default);

        /// <summary>
        /// ThemeStyle is an enum from the core project, while the other three use this renderer's
        /// own enumerations.
        /// </summary>
        public static readonly BindableProperty ThemeStyleProperty = BindableProperty.Create(nameof(ThemeStyle),
            typeof(ThemeStyle), typeof(CustomTableView), ThemeStyle.Default);

        public static readonly BindableProperty SeparatorWidthProperty = BindableProperty.Create(nameof(SeparatorWidth),
            typeof(SeparatorWidth), typeof(CustomTableView), SeparatorWidth.Default);

        public static readonly BindableProperty SectionDisplayProperty = BindableProperty.Create(nameof(SectionDisplay),
            typeof(SectionDisplay), typeof(CustomTableView), SectionDisplay.Default);

        /// <summary>
        /// The wrapper goes through GetValue and SetValue rather than a field, so bindings, styles
        /// and change notifications see every write.
        /// </summary>
        public SeparatorVisibility SeparatorVisibility
        {
            get => (SeparatorVisibility)GetValue(SeparatorVisibilityProperty);
            set => SetValue(SeparatorVisibilityProperty, value);
        }

        public ThemeStyle ThemeStyle
        {
            get => (ThemeStyle)GetValue(ThemeStyleProperty);
            set => SetValue(ThemeStyleProperty, value);
        }

        public SeparatorWidth SeparatorWidth
        {
            get => (SeparatorWidth)GetValue(SeparatorWidthProperty);
            set => SetValue(SeparatorWidthProperty, value);
        }

        public SectionDisplay SectionDisplay
        {
            get => (SectionDisplay)GetValue(SectionDisplayProperty);
            set => SetValue(SectionDisplayProperty, value);
        }
    }
}
