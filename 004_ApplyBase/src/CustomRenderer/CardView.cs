/*
 * Frame preset as a card: shadowed, square corners, white border, no padding, and a 25-unit margin
 * on the bottom only.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    [ExcludeFromCodeCoverage]
    public class CardView : Frame
    {
        public CardView()
        {
            HasShadow = true;
            CornerRadius = 0;
            BorderColor = Color.White;
            Margin = new Thickness(0, 0, 0, 25);
            Padding = 0;
        }
    }
}
