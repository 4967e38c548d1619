/*
 * Groups the WKT outlines of a field boundary and an application zone, an optional zone color, and
 * the drift-watch areas to show.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Apply.Core.Entities
{
    public class MapBoundaryEntity
    {
        public string BoundaryWkt { get; set; }

        public string ApplicationZoneWkt { get; set; }

        public Color? ApplicationZoneColor { get; set; }

        public IList<DriftWatchEntity> DriftWatchEntities { get; set; }
    }
}
