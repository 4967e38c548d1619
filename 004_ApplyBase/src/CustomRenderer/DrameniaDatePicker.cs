/*
 * Adds bindable text alignment and border style to the date picker for the platform renderer to
 * apply, and the class itself only carries the values.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer.Enumerations;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Date picker whose text alignment and border the platform renderer applies.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DrameniaDatePicker : DatePicker
    {
        /// <summary>
        /// The default is Start, the leading edge of the text direction.
        /// </summary>
        public static readonly BindableProperty TextAlignmentProperty = BindableProperty.Create(nameof(TextAlignment),
            typeof(TextAlignment), typeof(DrameniaDatePicker), TextAlignment.Start);

        public static readonly BindableProperty BorderStyleProperty = BindableProperty.Create(nameof(BorderStyle),
            typeof(BorderStyle), typeof(DrameniaDatePicker), BorderStyle.Default);

        /// <summary>
        /// The value is backed by the bindable property so bindings and styles observe every
        /// change.
        /// </summary>
        public TextAlignment TextAlignment
        {
            get => (TextAlignment)GetValue(TextAlignmentProperty);
            set => SetValue(TextAlignmentProperty, value);
        }

        public BorderStyle BorderStyle
        {
            get => (BorderStyle)GetValue(BorderStyleProperty);
            set => SetValue(BorderStyleProperty, value);
        }
    }
}
