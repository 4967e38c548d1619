/*
 * A vehicle with an id, display name and unique number; Default is a single placeholder built from
 * the None label with UniqueId 0.
 */
using System;
namespace Apply.Core.Entities
{
    public class VehicleEntity
    {
        public static VehicleEntity Default => DefaultObject.Value;

        /// <summary>
        /// Lazy builds the default once on first access and returns the same instance afterward, so
        /// any change to it is seen by all callers.
        /// </summary>
        static readonly Lazy<VehicleEntity> DefaultObject = new Lazy<VehicleEntity>(
            () => new VehicleEntity { UniqueId = 0, VehicleId = Resources.LabelsAndPlaceHolders.None });

        public string DisplayName { get; set; }

        public string VehicleId { get; set; }

        public int UniqueId { get; set; }

        public string Description
        {
            get
            {
                // A blank display name falls back to VehicleId, so whitespace alone gives the id.
                if (!string.IsNullOrWhiteSpace(DisplayName))
                {
                    return DisplayName;
                }

                return VehicleId;
            }
        }
    }
}
