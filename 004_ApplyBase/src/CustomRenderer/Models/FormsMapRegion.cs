using Apply.Base.CustomRenderer.Enumerations;

namespace Apply.Base.CustomRenderer.Models
{
    /// <summary>
    /// The area a FormsMap shows: the box TopLeft–BottomRight zoomed in by ZoomStep levels, or
    /// Center.
    /// </summary>
    public class FormsMapRegion
    {
        public FormsMapRegionType RegionType { get; set; }

        public MapPoint TopLeft { get; set; }

        public MapPoint BottomRight { get; set; }

        public MapPoint Center { get; set; }

        public int ZoomStep { get; set; }
    }
}
