/*
 * Replaces the time picker's numeric font size with a named size. Setting FontSize converts it via
 * Device.GetNamedSize and writes the result to the base TimePicker.FontSizeProperty, which
 * actually sizes the text.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Time picker sized by a named size (FontSize) instead of points.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DrameniaTimePicker : TimePicker
    {
        /// <summary>
        /// propertyChanged does not fire for the initial default, so the base size stays untouched
        /// until a different named size is assigned.
        /// </summary>
        public new static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize),
            typeof(NamedSize), typeof(DrameniaTimePicker), NamedSize.Default,
            propertyChanged: (b, o, n) => b.SetValue(TimePicker.FontSizeProperty, Device.GetNamedSize((NamedSize)n, typeof(TimePicker))));

        public new NamedSize FontSize
        {
            get => (NamedSize)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }
    }
}
