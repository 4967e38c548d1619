/*
 * Describes a map pin's position, title, color, icon file and rotation. InvokeClicked lets outside
 * code raise Clicked, passing the pin itself as the event data.
 */
using System;
using System.Drawing;

namespace Apply.Core.Entities
{
    public class PinEntity
    {
        public PositionEntity Position { get; set; }

        public string Title { get; set; }

        public bool ShowCallout { get; set; }

        public Color DefaultPinColor { get; set; }

        public string FileName { get; set; }

        public double Rotation { get; set; }

        public event EventHandler<PinEntity> Clicked;

        public void InvokeClicked(object sender)
        {
            Clicked?.Invoke(sender, this);
        }
    }
}
