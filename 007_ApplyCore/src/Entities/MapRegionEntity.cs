/*
 * Describes a map viewport by its center, top-left and bottom-right corners and an integer zoom
 * step.
 */
namespace Apply.Core.Entities
{
    public class MapRegionEntity
    {
        public PositionEntity Center { get; set; }

        public PositionEntity TopLeft { get; set; }

        public PositionEntity BottomRight { get; set; }

        public int ZoomStep { get; set; }
    }
}
