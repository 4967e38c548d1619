using System.Drawing;
using Apply.Base.CustomRenderer.Enumerations;
using Apply.Core.Entities;

namespace Apply.Base.CustomRenderer.Models
{
    /// <summary>
    /// A marker on a FormsMap. Rotation is in degrees; FileName names the image drawn for
    /// MapMarkerType.ApplicationFile.
    /// </summary>
    public class MapPin : BaseNotifiedEntity
    {
        public MapPoint Center { get; set; }

        public string Title { get; set; }

        public Color Color { get; set; }

        public MapMarkerType MarkerType { get; set; }

        public double Rotation { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Whether a tap opens the pin's info window; on unless a caller turns it off.
        /// </summary>
        public bool ShowCallOut { get; set; } = true;
    }
}
