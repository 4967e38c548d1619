/*
 * Turns applicator position models into location entities, and those entities into map pins. The
 * list overload pairs each position with the applicator whose Id matches and passes the pair to
 * the private per-item converter. The pin overload then reads each location's applicator for the
 * pin's title, icon file and rotation.
 */
using System.Collections.Generic;
using System.Linq;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Mapping
{
    public static class ApplicatorLocationMappingHelper
    {
        /// <summary>
        /// A null position yields null. When no matching applicator is passed, a new entity holding
        /// only the position's ApplicatorId is used instead, so Applicator is set for every
        /// non-null position.
        /// </summary>
        private static ApplicatorLocationEntity Convert(ApplicatorPositionModel applicatorPosition, ApplicatorEntity applicatorEntity) =>
            applicatorPosition == null
                ? default
                : new ApplicatorLocationEntity
                  {
                      Position = new PositionEntity
                                 {
                                     Latitude = applicatorPosition.Latitude,
                                     Longitude = applicatorPosition.Longitude
                                 },
                      Heading = applicatorPosition.Heading,
                      Applicator = applicatorEntity ?? new ApplicatorEntity { Id = applicatorPosition.ApplicatorId },
                      CreatedAt = applicatorPosition.CreatedAt
                  };

        /// <summary>
        /// Null positions give null, and null applicators make every lookup empty. Each position
        /// scans the list linearly, and the first applicator with an equal Id wins. ToArray runs
        /// the mapping once, here.
        /// </summary>
        public static IList<ApplicatorLocationEntity> Convert(IEnumerable<ApplicatorPositionModel> applicatorPositions, IList<ApplicatorEntity> applicators) =>
            applicatorPositions?.Select(ap => Convert(ap, applicators?.FirstOrDefault(x => x.Id == ap.ApplicatorId))).ToArray();

        /// <summary>
        /// Null or empty input gives null rather than an empty sequence. The pins are built lazily
        /// and are rebuilt each time the result is enumerated.
        /// </summary>
        public static IEnumerable<PinEntity> Convert(IList<ApplicatorLocationEntity> applicatorLocations) =>
            applicatorLocations == null || applicatorLocations.Count <= 0
                ? default
                : applicatorLocations.Select(applicatorLocation => new PinEntity
                                                                   {
                                                                       Title = applicatorLocation.Applicator?.Name,
                                                                       Position = applicatorLocation.Position,
                                                                       ShowCallout = false,
                                                                       FileName = ApplicatorIconHelper.GetFileName(applicatorLocation.Applicator?.VehicleType, applicatorLocation.Applicator?.Color),
                                                                       Rotation = applicatorLocation.Heading
                                                                   });
    }
}
