/*
 * Maps applicator models to entities. The alias becomes the name, and ApplicatorIconHelper splits
 * the icon value into a color and a vehicle type.
 */
using System.Collections.Generic;
using System.Linq;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Mapping
{
    public static class ApplicatorMappingHelper
    {
        public static ApplicatorEntity Convert(ApplicatorModel applicator) =>
            applicator == null
                ? default
                : new ApplicatorEntity
                  {
                      Id = applicator.Id,
                      Name = applicator.Alias,
                      Color = ApplicatorIconHelper.GetVehicleColor(applicator.Icon),
                      VehicleType = ApplicatorIconHelper.GetVehicleType(applicator.Icon)
                  };

        /// <summary>
        /// Null input yields null, and a null element maps to a null entry in the array.
        /// </summary>
        public static IList<ApplicatorEntity> Convert(IEnumerable<ApplicatorModel> applicators) => applicators?.Select(Convert).ToArray();
    }
}
