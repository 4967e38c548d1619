/*
 * A position with a display name added, used for job locations and entrances.
 */
namespace Apply.Core.Entities
{
    public class LocationEntity : PositionEntity
    {
        public string Name { get; set; }
    }
}
