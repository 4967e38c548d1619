/*
 * Supplies string identifiers for controls, grouped into one static class per screen: settings,
 * sign-in and signature capture. Each class has a private prefix, and most public values are that
 * prefix followed by nameof the member, so Settings.ConditionsRinse becomes
 * "SettingsConditionsRinse". Because every member is const, the joining happens at compile time
 * and the strings are copied into each assembly that reads them. A change here therefore reaches
 * other assemblies only after they are rebuilt.
 */
namespace Apply.Core.AutomationIdList
{
    public static class Settings
    {
        /// <summary>
        /// Prefix joined to every member of this class; changing it changes all the values below at
        /// once, and any view or test that matched the old strings would no longer find its
        /// control.
        /// </summary>
        private const string ClassPrepend = "Settings";
        /// <summary>
        /// nameof yields the constant's own identifier, so this evaluates to
        /// "SettingsJobDefaultsButton", and renaming the constant also renames the identifier
        /// string.
        /// </summary>
        public const string JobDefaultsButton = ClassPrepend + nameof(JobDefaultsButton);
        public const string ConditionsButton = ClassPrepend + nameof(ConditionsButton);
        public const string SignOutButton = ClassPrepend + nameof(SignOutButton);
        public const string ApplicatorSettingsButton = ClassPrepend + nameof(ApplicatorSettingsButton);
        public const string UpdateInventoryDefault = ClassPrepend + nameof(UpdateInventoryDefault);
        public const string CaptureSignature = ClassPrepend + nameof(CaptureSignature);
        public const string DeviceLocation = ClassPrepend + nameof(DeviceLocation);
        public const string CustomizeConditionsEntry = ClassPrepend + nameof(CustomizeConditionsEntry);
        public const string ConditionsDateApplied = ClassPrepend + nameof(ConditionsDateApplied);
        public const string ConditionsStartTime = ClassPrepend + nameof(ConditionsStartTime);
        public const string ConditionsTemperature = ClassPrepend + nameof(ConditionsTemperature);
        public const string ConditionsWindSpeed = ClassPrepend + nameof(ConditionsWindSpeed);
        public const string ConditionsWindDirection = ClassPrepend + nameof(ConditionsWindDirection);
        public const string ConditionsWindMeter = ClassPrepend + nameof(ConditionsWindMeter);
        public const string ConditionsWindMeterBrand = ClassPrepend + nameof(ConditionsWindMeterBrand);
        public const string ConditionsFieldCondition = ClassPrepend + nameof(ConditionsFieldCondition);
        public const string ConditionsSoilMoisture = ClassPrepend + nameof(ConditionsSoilMoisture);
        public const string ConditionsSoilTexture = ClassPrepend + nameof(ConditionsSoilTexture);
        public const string ConditionsHumidity = ClassPrepend + nameof(ConditionsHumidity);
        public const string ConditionsWeedHeight = ClassPrepend + nameof(ConditionsWeedHeight);
        public const string ConditionsCropStage = ClassPrepend + nameof(ConditionsCropStage);
        /// <summary>
        /// Spelled out as a literal instead of taken from nameof, so the value does not follow the
        /// member's name: renaming this constant leaves the string unchanged, and anything that
        /// looks the control up by text must use this exact spelling.
        /// </summary>
        public const string ConditionsApplicationSpeed = ClassPrepend + "ConditionsAppplicationSpeed";
        /// <summary>
        /// Also a literal, so like the entry above its value is independent of the member name.
        /// </summary>
        public const string ConditionsApplicationDirection = ClassPrepend + "ConditionsAppplicationDirection";
        public const string ConditionsNozzle = ClassPrepend + nameof(ConditionsNozzle);
        public const string ConditionsNozzleSpacing = ClassPrepend + nameof(ConditionsNozzleSpacing);
        public const string ConditionsNozzlePressure = ClassPrepend + nameof(ConditionsNozzlePressure);
        public const string ConditionsBoomHeight = ClassPrepend + nameof(ConditionsBoomHeight);
        public const string ConditionsGrowerNotified = ClassPrepend + nameof(ConditionsGrowerNotified);
        public const string ConditionsGrowerContacted = ClassPrepend + nameof(ConditionsGrowerContacted);
        public const string ConditionsGrowerNotifyDate = ClassPrepend + nameof(ConditionsGrowerNotifyDate);
        public const string ConditionsGrowerNotifiedTime = ClassPrepend + nameof(ConditionsGrowerNotifiedTime);
        public const string ConditionsProductSuppliedBy = ClassPrepend + nameof(ConditionsProductSuppliedBy);
        public const string ConditionsPreviousChemJob = ClassPrepend + nameof(ConditionsPreviousChemJob);
        public const string ConditionsPreviousGrower = ClassPrepend + nameof(ConditionsPreviousGrower);
        public const string ConditionsProductRemaining = ClassPrepend + nameof(ConditionsProductRemaining);
        public const string ConditionsProductRemainingReason = ClassPrepend + nameof(ConditionsProductRemainingReason);
        public const string ConditionsCropRotationRestrictionExists = ClassPrepend + nameof(ConditionsCropRotationRestrictionExists);
        public const string ConditionsBufferWidth = ClassPrepend + nameof(ConditionsBufferWidth);
        public const string ConditionsRinse = ClassPrepend + nameof(ConditionsRinse);
        public const string ConditionsActualAppliedComment = ClassPrepend + nameof(ConditionsActualAppliedComment);
        /// <summary>
        /// End-of-job entries have their own identifiers apart from the start-of-job readings
        /// above, so temperature, wind speed and wind direction each have two distinct ids.
        /// </summary>
        public const string ConditionsEndOfJobEndTime = ClassPrepend + nameof(ConditionsEndOfJobEndTime);
        public const string ConditionsEndOfJobTemperature = ClassPrepend + nameof(ConditionsEndOfJobTemperature);
        public const string ConditionsEndOfJobWindSpeed = ClassPrepend + nameof(ConditionsEndOfJobWindSpeed);
        public const string ConditionsEndOfJobWindDirection = ClassPrepend + nameof(ConditionsEndOfJobWindDirection);
        public const string ConditionsHasPrecipitation = ClassPrepend + nameof(ConditionsHasPrecipitation);
        public const string ConditionsTemperatureForecast = ClassPrepend + nameof(ConditionsTemperatureForecast);
        public const string ConditionsPrecipitationForecast = ClassPrepend + nameof(ConditionsPrecipitationForecast);
        public const string ConditionsIsGroundFrozen = ClassPrepend + nameof(ConditionsIsGroundFrozen);
        public const string ConditionsIsGroundSnowCovered = ClassPrepend + nameof(ConditionsIsGroundSnowCovered);
        public const string ConditionsSensitiveCropCheck = ClassPrepend + nameof(ConditionsSensitiveCropCheck);
        public const string ConditionsTankMixPartnerSiteCheck = ClassPrepend + nameof(ConditionsTankMixPartnerSiteCheck);
        public const string ConditionsSusceptibleCrop = ClassPrepend + nameof(ConditionsSusceptibleCrop);
        public const string ConditionsPlantingDate = ClassPrepend + nameof(ConditionsPlantingDate);
        public const string ConditionsNumberOfDaysAfterPlanting = ClassPrepend + nameof(ConditionsNumberOfDaysAfterPlanting);
        public const string ConditionsBeforeApplication = ClassPrepend + nameof(ConditionsBeforeApplication);
        public const string ConditionsAfterApplication = ClassPrepend + nameof(ConditionsAfterApplication);

    }

    /// <summary>
    /// Sign-in ids; SecretDoor pairs by name with AppConstants.TapsToOpenSecretDoor.
    /// </summary>
    public static class SignIn
    {
        private const string ClassPrepend = "SignIn";
        public const string EmailEntry = ClassPrepend + nameof(EmailEntry);
        public const string PasswordEntry = ClassPrepend + nameof(PasswordEntry);
        /// <summary>
        /// The member is called SubmitButton but its value is built from a literal, giving
        /// "SignInLoginButton"; lookups by string need that value, not one derived from the member
        /// name.
        /// </summary>
        public const string SubmitButton = ClassPrepend + "LoginButton";
        public const string SecretDoor = ClassPrepend + nameof(SecretDoor);
    }

    public static class SignatureCapture
    {
        /// <summary>
        /// Holds a single id built the same prefix-plus-nameof way, giving
        /// "SignatureCaptureSignaturePad".
        /// </summary>
        private const string ClassPrepend = "SignatureCapture";
        public const string SignaturePad = ClassPrepend + nameof(SignaturePad);
    }
}
