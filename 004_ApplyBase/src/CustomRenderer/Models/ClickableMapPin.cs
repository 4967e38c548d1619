using System;

namespace Apply.Base.CustomRenderer.Models
{
    /// <summary>
    /// Map pin whose Clicked passes the pin itself as the event argument.
    /// </summary>
    public class ClickableMapPin : MapPin
    {
        public event EventHandler<ClickableMapPin> Clicked;

        public void InvokeClicked(object sender)
        {
            Clicked?.Invoke(sender, this);
        }
    }
}
