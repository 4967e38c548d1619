/*
 * A latitude/longitude pair; IsEmpty is true only when both are zero, so (0, 0.5) is not empty.
 */
using System;

namespace Apply.Core.Entities
{
    public class PositionEntity
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public bool IsEmpty => Math.Abs(Latitude) < double.Epsilon && Math.Abs(Longitude) < double.Epsilon;
    }
}
