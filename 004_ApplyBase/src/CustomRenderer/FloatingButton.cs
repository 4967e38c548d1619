using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Round action button drawn by the platform renderer in Color with a RippleColor touch
    /// effect and the image Source; a click runs Clicked and Command as for any Button.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class FloatingButton : Button
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color),
            typeof(Color), typeof(FloatingButton), Color.Accent);

        public static readonly BindableProperty RippleColorProperty = BindableProperty.Create(nameof(RippleColor),
            typeof(Color), typeof(FloatingButton), Color.Default);

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public Color RippleColor
        {
            get => (Color)GetValue(RippleColorProperty);
            set => SetValue(RippleColorProperty, value);
        }

        /// <summary>
        /// The button's ImageSource, under the name the renderer reads.
        /// </summary>
        public ImageSource Source
        {
            get => ImageSource;
            set => ImageSource = value;
        }

        public void OnClick()
        {
            ((IButtonController)this).SendClicked();
        }
    }
}
