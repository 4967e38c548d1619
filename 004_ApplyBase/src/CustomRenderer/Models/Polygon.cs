using System.Collections.Generic;
using System.Drawing;

namespace Apply.Base.CustomRenderer.Models
{
    /// <summary>
    /// A filled area on a FormsMap; StrokeWidth is in screen pixels.
    /// </summary>
    public class Polygon
    {
        public IList<MapPoint> Points { get; set; }

        public Color FillColor { get; set; }

        public Color StrokeColor { get; set; }

        public float StrokeWidth { get; set; }

        public string Title { get; set; }
    }
}
