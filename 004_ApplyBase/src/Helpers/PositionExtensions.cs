/*
 * Copies latitude and longitude into a new PositionEntity; a null position yields (0, 0).
 */
using Apply.Core.Entities;

namespace Apply.Base.Helpers
{
    public static class PositionExtensions
    {
        public static PositionEntity ToPosition(this PositionEntity position)
        {
            return new PositionEntity
            {
                Latitude = position?.Latitude ?? 0,
                Longitude = position?.Longitude ?? 0
            };
        }
    }
}
