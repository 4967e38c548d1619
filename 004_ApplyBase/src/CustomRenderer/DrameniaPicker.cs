/*
 * Gives the picker three bindable settings: a placeholder colour, a text alignment and a border
 * style. These are the same alignment and border settings the date picker has, which the platform
 * renderer applies. The class only stores values and has no logic of its own.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer.Enumerations;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Picker whose placeholder colour, text alignment and border the platform renderer applies.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DrameniaPicker : Picker
    {
        /// <summary>
        /// Color.Default is the framework's "not set" colour, so an unbound placeholder keeps the
        /// look the platform chooses.
        /// </summary>
        public static readonly BindableProperty PlaceHolderColorProperty = BindableProperty.Create(nameof(PlaceHolderColor),
            typeof(Color), typeof(DrameniaPicker), Color.Default);

        /// <summary>
        /// The default is Start, the leading edge of the text direction.
        /// </summary>
        public static readonly BindableProperty TextAlignmentProperty = BindableProperty.Create(nameof(TextAlignment),
            typeof(TextAlignment), typeof(DrameniaPicker), TextAlignment.Start);

        public static readonly BindableProperty BorderStyleProperty = BindableProperty.Create(nameof(BorderStyle),
            typeof(BorderStyle), typeof(DrameniaPicker), BorderStyle.Default);

        /// <summary>
        /// The setter goes through SetValue so a change raises property notifications the renderer
        /// can react to.
        /// </summary>
        public Color PlaceHolderColor
        {
            get => (Color)GetValue(PlaceHolderColorProperty);
            set => SetValue(PlaceHolderColorProperty, value);
        }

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
