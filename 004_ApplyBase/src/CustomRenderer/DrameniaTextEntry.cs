using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Entry with a coloured underline (BorderColor) that moves focus to NextControlToFocus when
    /// completed with ReturnType Next; ReturnCommand runs on Done as for any Entry.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DrameniaTextEntry : Entry
    {
        /// <summary>
        /// Leaves the platform underline as it is.
        /// </summary>
        public static readonly Color DefaultBorderColor = Color.Default;

        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor),
            typeof(Color), typeof(DrameniaTextEntry), DefaultBorderColor);

        public static readonly BindableProperty NextControlToFocusProperty = BindableProperty.Create(nameof(NextControlToFocus),
            typeof(VisualElement), typeof(DrameniaTextEntry));

        public DrameniaTextEntry()
        {
            Completed += (sender, e) =>
            {
                if (ReturnType == ReturnType.Next && NextControlToFocus != null)
                {
                    Unfocus();
                    NextControlToFocus.Focus();
                }
            };
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public VisualElement NextControlToFocus
        {
            get => (VisualElement)GetValue(NextControlToFocusProperty);
            set => SetValue(NextControlToFocusProperty, value);
        }
    }
}
