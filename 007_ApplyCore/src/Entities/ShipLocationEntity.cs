/*
 * Identifies a ship location by string uuid, integer unique id, location id and name.
 */
using Apply.Core.Models;
using Newtonsoft.Json;

namespace Apply.Core.Entities
{
    public class ShipLocationEntity
    {
        public string Uuid { get; set; }

        public int UniqueId { get; set; }

        public string LocationId { get; set; }

        public string Name { get; set; }
    }
}
