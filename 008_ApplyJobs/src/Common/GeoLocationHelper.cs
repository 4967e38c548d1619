/*
 * Attaches geographic data to jobs. GetGeoLocationRequest builds a lookup request from a job's
 * field, ship-to address, customer and location identifiers, escaping the text values.
 * GetJobWithLocation takes the locations found, picks the one that matches the job with the
 * lowest-ordered origin, and copies its shape, entrances, map region, centre point and static map
 * URL onto the job. A job with no matching location keeps its other data and gets the
 * "mapNotAvailable" map URL.
 */
using System.Collections.Generic;
using System.Linq;
using Apply.Base.Helpers;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Models.RequestModels;

namespace Apply.Jobs.Common
{
    public static class GeoLocationHelper
    {
        /// <summary>
        /// Mutates and returns the same job instance. The shape and entrances are set even when the
        /// map region has no centre, in which case JobLocation is left as it was.
        /// </summary>
        private static T GetUpdatedJobLocation<T>(GeoLocationEntity location, T job) where T : IJobBaseEntity
        {
            if (job == null)
            {
                return default(T);
            }

            if (location == null)
            {
                job.MapSnipImageUrl = "mapNotAvailable";
                return job;
            }

            job.Wkt = location.Wkt;
            job.Entrances = location.Entrances;

            if (location.MapRegion?.Center != null)
            {
                job.JobLocation = new LocationEntity
                {
                    Latitude = location.MapRegion.Center.Latitude,
                    Longitude = location.MapRegion.Center.Longitude,
                    Name = job.CustomerName
                };
            }

            // When the static map URL cannot be built, the "mapNotAvailable" marker is used
            // instead, matching the no-location case above.
            job.MapSnipImageUrl = PolylineAlgorithmHelper.EncodedStaticMapUrl(location.MapRegion?.Center, location.Wkt) ?? "mapNotAvailable";
            job.MapRegion = location.MapRegion;
            return job;
        }

        /// <summary>
        /// Null and Invalid entries are dropped, and OrderBy sorts by the enum's underlying value.
        /// If a Field location and a Customer location both match, the one whose Origin value is
        /// lower is returned.
        /// </summary>
        private static GeoLocationEntity GeoLocationEntity(JobBaseEntity job, IEnumerable<GeoLocationEntity> locations)
        {
            // The order here matters based on the geoLocationOrigin. If a job has an associated
            // planned application with a wkt, we generally want to show that one.
            return
                locations
                    .Where(x => x != null && x.Origin != GeoLocationOrigin.Invalid)
                    .OrderBy(x => x.Origin)
                    .FirstOrDefault(
                        location =>
                            (location.Origin == GeoLocationOrigin.Field && location.FieldId == job.FieldUUID) ||
                            (location.Origin == GeoLocationOrigin.ShipToLocation && location.ShipToAddress == job.ShipToAddress) ||
                            (location.Origin == GeoLocationOrigin.Customer && location.CustomerId == job.CustomerId) ||
                            (location.Origin == GeoLocationOrigin.Location && location.LocationId == job.LocationId));
        }

        /// <summary>
        /// Null, empty or whitespace-only input becomes an empty string and is never passed to
        /// EscapeDataString.
        /// </summary>
        private static string EscapeStringSafe(string stringToEscape)
        {
            return !string.IsNullOrWhiteSpace(stringToEscape) ? System.Uri.EscapeDataString(stringToEscape) : string.Empty;
        }

        public static GeoLocationRequestModel GetGeoLocationRequest(JobBaseEntity job)
        {
            // A job without a ship-to address still sends an empty CustomerAddressRequestModel
            // rather than null. A whitespace-only address passes the IsNullOrEmpty test but
            // escapes to an empty Address.
            return new GeoLocationRequestModel
            {
                FieldUUID = job.FieldUUID,
                CustomerShipToAddress = !string.IsNullOrEmpty(job.ShipToAddress)
                    ? new CustomerAddressRequestModel
                    {
                        Address = EscapeStringSafe(job.ShipToAddress),
                        AddressType = AddressType.ShipTo,
                        CustomerId = EscapeStringSafe(job.CustomerId),
                    }
                    : new CustomerAddressRequestModel(),
                CustomerId = EscapeStringSafe(job.CustomerId),
                LocationId = EscapeStringSafe(job.LocationId)
            };
        }

        public static T GetJobWithLocation<T>(T job, IEnumerable<GeoLocationEntity> locations)
            where T : JobBaseEntity
        {
            // A null job or a null locations list returns the job untouched, without the
            // "mapNotAvailable" marker that an unmatched job receives.
            return job != null && locations != null
                ? GetUpdatedJobLocation(GeoLocationEntity(job, locations), job)
                : job;
        }
    }
}
