/*
 * An ordered list of positions that starts as an empty list rather than null.
 */
using System.Collections.Generic;

namespace Apply.Core.Entities
{
    public class PolygonEntity
    {
        public List<PositionEntity> Coordinates { get; set; } = new List<PositionEntity>();
    }
}
