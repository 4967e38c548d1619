/*
 * Carries a location's geometry as WKT text together with its customer, field Guid, ship-to
 * address, origin kind, location id, map region and entrance points.
 */
using System;
using System.Collections.Generic;
using Apply.Core.Enumerations;

namespace Apply.Core.Entities
{
    public class GeoLocationEntity
    {
        public string Wkt { get; set; }

        public string CustomerId { get; set; }

        public Guid FieldId { get; set; }

        public string ShipToAddress { get; set; }

        public GeoLocationOrigin Origin { get; set; }

        public string LocationId { get; set; }

        public MapRegionEntity MapRegion { get; set; }

        public IList<LocationEntity> Entrances { get; set; }
    }
}
