/*
 * Flags for enabling inventory updates, requiring condition and signature capture, and using the
 * field location.
 */
namespace Apply.Core.Entities
{
    public class UserSettingEntity
    {
        public bool IsUpdateInventoryEnabled { get; set; }

        public bool IsCaptureConditionsRequired { get; set; }

        public bool IsCaptureSignatureRequired { get; set; }

        public bool UseFieldLocation { get; set; }
    }
}
