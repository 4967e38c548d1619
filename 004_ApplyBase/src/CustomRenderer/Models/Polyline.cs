using System.Collections.Generic;
using System.Drawing;
using Apply.Base.CustomRenderer.Enumerations;

namespace Apply.Base.CustomRenderer.Models
{
    /// <summary>
    /// A line through Points on a FormsMap.
    /// </summary>
    public class Polyline
    {
        public IList<MapPoint> Points { get; set; }

        public Color Color { get; set; }

        public StrokeType StrokeType { get; set; }
    }
}
