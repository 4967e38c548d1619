/*
 * Holds show/hide flags for each field and section of a job's conditions form, all starting true.
 * Every setter announces its change through the inherited OnPropertyChanged. Some setters push
 * their value on to dependent flags: the wind meter flag drives the meter brand flag, and the
 * grower-notified flag drives the contacted, date and time flags. The product-remaining and
 * remaining-reason flags keep each other consistent through their setters. Five section flags are
 * flipped by RelayCommands built in the constructor and skipped by JSON serialization.
 * LoadConditionsVisibility copies field flags from another instance in a fixed order, while
 * SetVisibilityOfStacks and SetGrowerNotified set groups of flags at once.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Core.Utils;
using Newtonsoft.Json;


namespace Apply.Core.Entities

{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class ConditionsVisibilityEntity : BaseNotifiedEntity
    {
        /// <summary>
        /// Every backing flag starts true, so a new instance shows all fields and all five sections
        /// until something hides them.
        /// </summary>
        bool _isActualAppliedCommentVisible = true;
        bool _isApplicationDirectionVisible = true;
        bool _isApplicationSpeedVisible = true;
        bool _isCropRotationRestrictionExistsVisible = true;
        bool _isDateAppliedVisible = true;
        /// <summary>
        /// The end-of-job, field-conditions, regulations, start-of-job and vehicle stack fields
        /// back the five sections toggled by the commands; the other fields back single form
        /// fields.
        /// </summary>
        bool _isEndOfJobStackVisible = true;
        bool _isEndTemperatureVisible = true;
        bool _isEndTimeVisible = true;
        bool _isEndWindDirectionVisible = true;
        bool _isEndWindSpeedVisible = true;
        bool _isFieldConditionsStackVisible = true;
        bool _isFieldConditionVisible = true;
        bool _isGrowerContactedVisible = true;
        bool _isGrowerNotifiedDateVisible = true;
        bool _isGrowerNotifiedTimeVisible = true;
        bool _isGrowerNotifiedVisible = true;
        bool _isHumidityVisible = true;
        /// <summary>
        /// Overwritten with the wind meter flag's value whenever IsWindMeterVisible is set.
        /// </summary>
        bool _isMeterBrandVisible = true;
        bool _isNozzlePsiVisible = true;
        bool _isNozzleSpacingVisible = true;
        bool _isNozzleVisible = true;
        bool _isPreviousChemicalJobVisible = true;
        bool _isPreviousGrowerVisible = true;
        /// <summary>
        /// Linked to _isProductRemainingVisible in both directions through the two properties'
        /// setters.
        /// </summary>
        bool _isProductRemainingReasonVisible = true;
        bool _isProductRemainingVisible = true;
        bool _isProductSuppliedByVisible = true;
        bool _isRegulationsStackVisible = true;
        bool _isSoilMoistureVisible = true;
        bool _isSoilTextureVisible = true;
        bool _isStartOfJobStackVisible = true;
        bool _isStartTemperatureVisible = true;
        bool _isStartTimeVisible = true;
        bool _isStartWindDirectionVisible = true;
        bool _isStartWindSpeedVisible = true;
        bool _isVehicleStackVisible = true;
        bool _isWindMeterVisible = true;
        bool _isBoomHeightVisible = true;
        bool _isWeedHeightVisible = true;
        bool _isCropStageVisible = true;
        bool _isBufferWidthVisible = true;
        bool _isRinseVisible = true;
        /// <summary>
        /// Backs IsGroundSnowCoveredVisible, and the next field backs IsGroundFrozenVisible. The
        /// field names differ from the property names, so trace these flags by property name.
        /// </summary>
        bool _isSoilSnowCoveredVisible = true;
        bool _isSoilFrozenVisible = true;
        /// <summary>
        /// Backs HasPrecipitationVisible; the next two fields back the precipitation and
        /// temperature forecast flags.
        /// </summary>
        bool _hasPrecipitationVisible = true;
        bool _isPrecipitationForecastVisible = true;
        bool _isTemperatureForecastVisible = true;
        bool _isSensitiveCropCheckVisible = true;
        bool _isTankMixPartnerSiteCheckVisible = true;
        bool _isSusceptibleCropVisible = true;
        /// <summary>
        /// Backs IsPlantingDateVisible.
        /// </summary>
        bool _isPlantedDateVisible = true;
        bool _isNumberOfDaysAfterPlantingVisible = true;
        bool _isBeforeApplicationVisible = true;
        bool _isAfterApplicationVisible = true;

        /// <summary>
        /// The command properties are get-only, so they can only be assigned here. Because they
        /// carry [JsonIgnore], an instance deserialized by Newtonsoft through this public
        /// constructor gets its commands from this code rather than from JSON.
        /// </summary>
        public ConditionsVisibilityEntity()
        {

            // Each command is given only its parameterless toggle handler.
            ToggleStartJobStackCommand = new RelayCommand(ToggleStartJobStackCommandHandler);
            ToggleFieldConditionsStackCommand = new RelayCommand(ToggleFieldConditionsStackCommandHandler);
            ToggleVehicleStackCommand = new RelayCommand(ToggleVehicleStackCommandHandler);
            ToggleRegulationsStackCommand = new RelayCommand(ToggleRegulationsStackCommandHandler);
            ToggleEndOfJobStackCommand = new RelayCommand(ToggleEndOfJobStackCommandHandler);

        }

        /// <summary>
        /// The setters in this class assign and notify with no equality check, so assigning the
        /// value a flag already has still raises a change event.
        /// </summary>
        public bool IsGroundSnowCoveredVisible
        {
            get => _isSoilSnowCoveredVisible; set
            {
                _isSoilSnowCoveredVisible = value;
                OnPropertyChanged(nameof(IsGroundSnowCoveredVisible));
            }
        }
        public bool IsGroundFrozenVisible
        {
            get => _isSoilFrozenVisible; set
            {
                _isSoilFrozenVisible = value;
                OnPropertyChanged(nameof(IsGroundFrozenVisible));
            }
        }
        public bool HasPrecipitationVisible
        {
            get => _hasPrecipitationVisible; set
            {
                _hasPrecipitationVisible = value;
                OnPropertyChanged(nameof(HasPrecipitationVisible));
            }
        }
        public bool IsPrecipitationForecastVisible
        {
            get => _isPrecipitationForecastVisible; set
            {
                _isPrecipitationForecastVisible = value;
                OnPropertyChanged(nameof(IsPrecipitationForecastVisible));
            }
        }
        public bool IsTemperatureForecastVisible
        {
            get => _isTemperatureForecastVisible; set
            {
                _isTemperatureForecastVisible = value;
                OnPropertyChanged(nameof(IsTemperatureForecastVisible));
            }
        }

        /// <summary>
        /// The sensitive-crop, tank-mix, susceptible-crop, planting-date, days-after-planting and
        /// cleanout flags are plain. None cascades, and LoadConditionsVisibility copies each of
        /// them.
        /// </summary>
        public bool IsSensitiveCropCheckVisible
        {
            get => _isSensitiveCropCheckVisible;
            set
            {
                _isSensitiveCropCheckVisible = value;
                OnPropertyChanged(nameof(IsSensitiveCropCheckVisible));
            }
        }

        public bool IsTankMixPartnerSiteCheckVisible
        {
            get => _isTankMixPartnerSiteCheckVisible;
            set
            {
                _isTankMixPartnerSiteCheckVisible = value;
                OnPropertyChanged(nameof(IsTankMixPartnerSiteCheckVisible));
            }
        }

        public bool IsSusceptibleCropVisible
        {
            get => _isSusceptibleCropVisible;
            set
            {
                _isSusceptibleCropVisible = value;
                OnPropertyChanged(nameof(IsSusceptibleCropVisible));
            }
        }

        public bool IsPlantingDateVisible
        {
            get => _isPlantedDateVisible;
            set
            {
                _isPlantedDateVisible = value;
                OnPropertyChanged(nameof(IsPlantingDateVisible));
            }
        }

        public bool IsNumberOfDaysAfterPlantingVisible
        {
            get => _isNumberOfDaysAfterPlantingVisible;
            set
            {
                _isNumberOfDaysAfterPlantingVisible = value;
                OnPropertyChanged(nameof(IsNumberOfDaysAfterPlantingVisible));
            }
        }

        public bool IsBeforeApplicationVisible
        {
            get => _isBeforeApplicationVisible;
            set
            {
                _isBeforeApplicationVisible = value;
                OnPropertyChanged(nameof(IsBeforeApplicationVisible));
            }
        }

        public bool IsAfterApplicationVisible
        {
            get => _isAfterApplicationVisible;
            set
            {
                _isAfterApplicationVisible = value;
                OnPropertyChanged(nameof(IsAfterApplicationVisible));
            }
        }

        /// <summary>
        /// This flag and the next four section flags change only through their toggle commands,
        /// SetVisibilityOfStacks or direct assignment. LoadConditionsVisibility leaves them as they
        /// are.
        /// </summary>
        public bool IsStartOfJobStackVisible
        {
            get => _isStartOfJobStackVisible; set
            {
                _isStartOfJobStackVisible = value;
                OnPropertyChanged(nameof(IsStartOfJobStackVisible));
            }

        }

        public bool IsFieldConditionsStackVisible
        {
            get => _isFieldConditionsStackVisible; set
            {
                _isFieldConditionsStackVisible = value;
                OnPropertyChanged(nameof(IsFieldConditionsStackVisible));
            }

        }

        public bool IsVehicleStackVisible
        {
            get => _isVehicleStackVisible; set
            {
                _isVehicleStackVisible = value;
                OnPropertyChanged(nameof(IsVehicleStackVisible));
            }

        }

        public bool IsRegulationsStackVisible
        {
            get => _isRegulationsStackVisible; set
            {
                _isRegulationsStackVisible = value;
                OnPropertyChanged(nameof(IsRegulationsStackVisible));
            }

        }

        public bool IsEndOfJobStackVisible
        {
            get => _isEndOfJobStackVisible; set
            {
                _isEndOfJobStackVisible = value;
                OnPropertyChanged(nameof(IsEndOfJobStackVisible));
            }
        }

        /// <summary>
        /// The field flags from here on are each copied one to one by LoadConditionsVisibility,
        /// except where a comment notes a link.
        /// </summary>
        public bool IsDateAppliedVisible
        {
            get => _isDateAppliedVisible;
            set
            {
                _isDateAppliedVisible = value;
                OnPropertyChanged(nameof(IsDateAppliedVisible));
            }
        }

        public bool IsStartTimeVisible
        {
            get => _isStartTimeVisible;
            set
            {
                _isStartTimeVisible = value;
                OnPropertyChanged(nameof(IsStartTimeVisible));
            }
        }

        public bool IsStartTemperatureVisible
        {
            get => _isStartTemperatureVisible;
            set
            {
                _isStartTemperatureVisible = value;
                OnPropertyChanged(nameof(IsStartTemperatureVisible));
            }
        }

        public bool IsStartWindSpeedVisible
        {
            get => _isStartWindSpeedVisible;
            set
            {
                _isStartWindSpeedVisible = value;
                OnPropertyChanged(nameof(IsStartWindSpeedVisible));
            }
        }

        public bool IsStartWindDirectionVisible
        {
            get => _isStartWindDirectionVisible;
            set
            {
                _isStartWindDirectionVisible = value;
                OnPropertyChanged(nameof(IsStartWindDirectionVisible));
            }
        }

        /// <summary>
        /// Setting this also sets IsMeterBrandVisible to the same value, so hiding the meter hides
        /// its brand as well. The brand flag can afterwards be set on its own.
        /// </summary>
        public bool IsWindMeterVisible
        {
            get => _isWindMeterVisible;
            set
            {
                _isWindMeterVisible = value;
                OnPropertyChanged(nameof(IsWindMeterVisible));
                // Runs after this flag's own notification, so listeners see IsWindMeterVisible
                // change before IsMeterBrandVisible does.
                IsMeterBrandVisible = _isWindMeterVisible;
            }
        }

        /// <summary>
        /// Setting this never updates IsWindMeterVisible, so the brand can end up shown while the
        /// meter is hidden.
        /// </summary>
        public bool IsMeterBrandVisible
        {
            get => _isMeterBrandVisible;
            set
            {
                _isMeterBrandVisible = value;
                OnPropertyChanged(nameof(IsMeterBrandVisible));
            }
        }

        public bool IsFieldConditionVisible
        {
            get => _isFieldConditionVisible;
            set
            {
                _isFieldConditionVisible = value;
                OnPropertyChanged(nameof(IsFieldConditionVisible));
            }
        }

        public bool IsSoilMoistureVisible
        {
            get => _isSoilMoistureVisible;
            set
            {
                _isSoilMoistureVisible = value;
                OnPropertyChanged(nameof(IsSoilMoistureVisible));
            }
        }

        public bool IsSoilTextureVisible
        {
            get => _isSoilTextureVisible;
            set
            {
                _isSoilTextureVisible = value;
                OnPropertyChanged(nameof(IsSoilTextureVisible));
            }
        }

        public bool IsHumidityVisible
        {
            get => _isHumidityVisible;
            set
            {
                _isHumidityVisible = value;
                OnPropertyChanged(nameof(IsHumidityVisible));
            }
        }

        public bool IsApplicationSpeedVisible
        {
            get => _isApplicationSpeedVisible;
            set
            {
                _isApplicationSpeedVisible = value;
                OnPropertyChanged(nameof(IsApplicationSpeedVisible));
            }
        }

        public bool IsApplicationDirectionVisible
        {
            get => _isApplicationDirectionVisible;
            set
            {
                _isApplicationDirectionVisible = value;
                OnPropertyChanged(nameof(IsApplicationDirectionVisible));
            }
        }

        public bool IsNozzleVisible
        {
            get => _isNozzleVisible;
            set
            {
                _isNozzleVisible = value;
                OnPropertyChanged(nameof(IsNozzleVisible));
            }
        }

        public bool IsNozzleSpacingVisible
        {
            get => _isNozzleSpacingVisible;
            set
            {
                _isNozzleSpacingVisible = value;
                OnPropertyChanged(nameof(IsNozzleSpacingVisible));
            }
        }

        public bool IsNozzlePsiVisible
        {
            get => _isNozzlePsiVisible;
            set
            {
                _isNozzlePsiVisible = value;
                OnPropertyChanged(nameof(IsNozzlePsiVisible));
            }
        }

        /// <summary>
        /// Cascades to the contacted, notified-date and notified-time flags. For example, setting
        /// false hides all four, and each dependent flag raises its own change event.
        /// </summary>
        public bool IsGrowerNotifiedVisible
        {
            get => _isGrowerNotifiedVisible;
            set
            {
                _isGrowerNotifiedVisible = value;
                OnPropertyChanged(nameof(IsGrowerNotifiedVisible));
                // A chained assignment runs right to left, so the date setter runs first, then the
                // time setter, then the contacted setter, and each receives the same value.
                IsGrowerContactedVisible = IsGrowerNotifiedTimeVisible = IsGrowerNotifiedDateVisible =
                    _isGrowerNotifiedVisible;
            }
        }

        /// <summary>
        /// Set by IsGrowerNotifiedVisible and by SetGrowerNotified; changing it here never updates
        /// IsGrowerNotifiedVisible.
        /// </summary>
        public bool IsGrowerContactedVisible
        {
            get => _isGrowerContactedVisible;
            set
            {
                _isGrowerContactedVisible = value;
                OnPropertyChanged(nameof(IsGrowerContactedVisible));
            }
        }

        public bool IsGrowerNotifiedDateVisible
        {
            get => _isGrowerNotifiedDateVisible;
            set
            {
                _isGrowerNotifiedDateVisible = value;
                OnPropertyChanged(nameof(IsGrowerNotifiedDateVisible));
            }
        }

        public bool IsGrowerNotifiedTimeVisible
        {
            get => _isGrowerNotifiedTimeVisible;
            set
            {
                _isGrowerNotifiedTimeVisible = value;
                OnPropertyChanged(nameof(IsGrowerNotifiedTimeVisible));
            }
        }

        public bool IsProductSuppliedByVisible
        {
            get => _isProductSuppliedByVisible;
            set
            {
                _isProductSuppliedByVisible = value;
                OnPropertyChanged(nameof(IsProductSuppliedByVisible));
            }
        }

        public bool IsPreviousChemicalJobVisible
        {
            get => _isPreviousChemicalJobVisible;
            set
            {
                _isPreviousChemicalJobVisible = value;
                OnPropertyChanged(nameof(IsPreviousChemicalJobVisible));
            }
        }

        public bool IsPreviousGrowerVisible
        {
            get => _isPreviousGrowerVisible;
            set
            {
                _isPreviousGrowerVisible = value;
                OnPropertyChanged(nameof(IsPreviousGrowerVisible));
            }
        }

        /// <summary>
        /// Setting this also sets IsProductRemainingReasonVisible to the same value, so false hides
        /// both flags and true shows both.
        /// </summary>
        public bool IsProductRemainingVisible
        {
            get => _isProductRemainingVisible;
            set
            {
                _isProductRemainingVisible = value;
                OnPropertyChanged(nameof(IsProductRemainingVisible));
                // This flag is already stored when the reason setter runs, so the setters cannot
                // loop. With true, the reason setter sees IsProductRemainingVisible as true and
                // stops.
                IsProductRemainingReasonVisible = _isProductRemainingVisible;
            }
        }

        /// <summary>
        /// Together with IsProductRemainingVisible, this keeps one rule: the reason is never
        /// visible while the remaining flag is hidden. Hiding only the reason is allowed and leaves
        /// the remaining flag shown.
        /// </summary>
        public bool IsProductRemainingReasonVisible
        {
            get => _isProductRemainingReasonVisible;
            set
            {
                _isProductRemainingReasonVisible = value;
                OnPropertyChanged(nameof(IsProductRemainingReasonVisible));

                // Trace: remaining is false and the reason is set true. This sets remaining to
                // true, whose setter sets the reason to true again. The check then sees remaining
                // as true and ends.
                if (IsProductRemainingVisible == false && _isProductRemainingReasonVisible == true)
                    IsProductRemainingVisible = true; // Restore this field if the REASON field is visible
            }
        }

        public bool IsCropRotationRestrictionExistsVisible
        {
            get => _isCropRotationRestrictionExistsVisible;
            set
            {
                _isCropRotationRestrictionExistsVisible = value;
                OnPropertyChanged(nameof(IsCropRotationRestrictionExistsVisible));
            }
        }

        public bool IsActualAppliedCommentVisible
        {
            get => _isActualAppliedCommentVisible;
            set
            {
                _isActualAppliedCommentVisible = value;
                OnPropertyChanged(nameof(IsActualAppliedCommentVisible));
            }
        }

        public bool IsEndTimeVisible
        {
            get => _isEndTimeVisible;
            set
            {
                _isEndTimeVisible = value;
                OnPropertyChanged(nameof(IsEndTimeVisible));
            }
        }

        public bool IsEndTemperatureVisible
        {
            get => _isEndTemperatureVisible;
            set
            {
                _isEndTemperatureVisible = value;
                OnPropertyChanged(nameof(IsEndTemperatureVisible));
            }
        }

        public bool IsEndWindSpeedVisible
        {
            get => _isEndWindSpeedVisible;
            set
            {
                _isEndWindSpeedVisible = value;
                OnPropertyChanged(nameof(IsEndWindSpeedVisible));
            }
        }

        public bool IsEndWindDirectionVisible
        {
            get => _isEndWindDirectionVisible;
            set
            {
                _isEndWindDirectionVisible = value;
                OnPropertyChanged(nameof(IsEndWindDirectionVisible));
            }
        }

        /// <summary>
        /// The boom height, weed height, crop stage, buffer width and rinse flags are plain and
        /// have no links to other flags.
        /// </summary>
        public bool IsBoomHeightVisible
        {
            get => _isBoomHeightVisible;
            set
            {
                _isBoomHeightVisible = value;
                OnPropertyChanged(nameof(IsBoomHeightVisible));
            }
        }

        public bool IsWeedHeightVisible
        {
            get => _isWeedHeightVisible;
            set
            {
                _isWeedHeightVisible = value;
                OnPropertyChanged(nameof(IsWeedHeightVisible));
            }
        }

        public bool IsCropStageVisible
        {
            get => _isCropStageVisible;
            set
            {
                _isCropStageVisible = value;
                OnPropertyChanged(nameof(IsCropStageVisible));
            }
        }

        public bool IsBufferWidthVisible
        {
            get => _isBufferWidthVisible;
            set
            {
                _isBufferWidthVisible = value;
                OnPropertyChanged(nameof(IsBufferWidthVisible));
            }
        }

        public bool IsRinseVisible
        {
            get => _isRinseVisible;
            set
            {
                _isRinseVisible = value;
                OnPropertyChanged(nameof(IsRinseVisible));
            }
        }

        /// <summary>
        /// Excluded from JSON so that only the flags are saved; each command wraps one of the
        /// handlers below.
        /// </summary>
        [JsonIgnore] public RelayCommand ToggleStartJobStackCommand { get; }
        [JsonIgnore] public RelayCommand ToggleFieldConditionsStackCommand { get; }
        [JsonIgnore] public RelayCommand ToggleVehicleStackCommand { get; }
        [JsonIgnore] public RelayCommand ToggleRegulationsStackCommand { get; }
        [JsonIgnore] public RelayCommand ToggleEndOfJobStackCommand { get; }

        /// <summary>
        /// Each handler inverts its section flag through the property, so the change notification
        /// still fires.
        /// </summary>
        void ToggleEndOfJobStackCommandHandler() => IsEndOfJobStackVisible = !IsEndOfJobStackVisible;

        void ToggleRegulationsStackCommandHandler() => IsRegulationsStackVisible = !IsRegulationsStackVisible;

        void ToggleVehicleStackCommandHandler() => IsVehicleStackVisible = !IsVehicleStackVisible;

        void ToggleFieldConditionsStackCommandHandler() => IsFieldConditionsStackVisible = !IsFieldConditionsStackVisible;

        void ToggleStartJobStackCommandHandler() => IsStartOfJobStackVisible = !IsStartOfJobStackVisible;

        /// <summary>
        /// Copies field flags from the source in the order shown. The five section flags are not
        /// copied.
        /// </summary>
        public void LoadConditionsVisibility(ConditionsVisibilityEntity conditionsVisibilityEntity)
        {
            // Returning early on null keeps the current flags, including the all-true defaults of
            // a new instance.
            if (conditionsVisibilityEntity == null) return;

            IsDateAppliedVisible = conditionsVisibilityEntity.IsDateAppliedVisible;
            IsStartTimeVisible = conditionsVisibilityEntity.IsStartTimeVisible;
            IsStartTemperatureVisible = conditionsVisibilityEntity.IsStartTemperatureVisible;
            IsStartWindSpeedVisible = conditionsVisibilityEntity.IsStartWindSpeedVisible;
            IsStartWindDirectionVisible = conditionsVisibilityEntity.IsStartWindDirectionVisible;
            // Order matters here. This assignment also sets IsMeterBrandVisible, and the next line
            // overwrites it with the source's own brand flag, so the result matches the source
            // even when the two flags differ.
            IsWindMeterVisible = conditionsVisibilityEntity.IsWindMeterVisible;
            IsMeterBrandVisible = conditionsVisibilityEntity.IsMeterBrandVisible;
            IsFieldConditionVisible = conditionsVisibilityEntity.IsFieldConditionVisible;
            IsSoilMoistureVisible = conditionsVisibilityEntity.IsSoilMoistureVisible;
            IsSoilTextureVisible = conditionsVisibilityEntity.IsSoilTextureVisible;
            IsHumidityVisible = conditionsVisibilityEntity.IsHumidityVisible;
            IsApplicationSpeedVisible = conditionsVisibilityEntity.IsApplicationSpeedVisible;
            IsApplicationDirectionVisible = conditionsVisibilityEntity.IsApplicationDirectionVisible;
            IsNozzleVisible = conditionsVisibilityEntity.IsNozzleVisible;
            IsNozzleSpacingVisible = conditionsVisibilityEntity.IsNozzleSpacingVisible;
            IsNozzlePsiVisible = conditionsVisibilityEntity.IsNozzlePsiVisible;
            // Same pattern: the cascade sets the three grower detail flags, then the next three
            // lines replace them with the source's values.
            IsGrowerNotifiedVisible = conditionsVisibilityEntity.IsGrowerNotifiedVisible;
            IsGrowerContactedVisible = conditionsVisibilityEntity.IsGrowerContactedVisible;
            IsGrowerNotifiedDateVisible = conditionsVisibilityEntity.IsGrowerNotifiedDateVisible;
            IsGrowerNotifiedTimeVisible = conditionsVisibilityEntity.IsGrowerNotifiedTimeVisible;
            IsProductSuppliedByVisible = conditionsVisibilityEntity.IsProductSuppliedByVisible;
            IsPreviousChemicalJobVisible = conditionsVisibilityEntity.IsPreviousChemicalJobVisible;
            IsPreviousGrowerVisible = conditionsVisibilityEntity.IsPreviousGrowerVisible;
            // This cascades to the reason flag, then the next line applies the source's reason
            // value. For example, a source with remaining false and reason true ends with both
            // true here, because the reason setter restores the remaining flag.
            IsProductRemainingVisible = conditionsVisibilityEntity.IsProductRemainingVisible;
            IsProductRemainingReasonVisible = conditionsVisibilityEntity.IsProductRemainingReasonVisible;
            IsCropRotationRestrictionExistsVisible = conditionsVisibilityEntity.IsCropRotationRestrictionExistsVisible;
            IsActualAppliedCommentVisible = conditionsVisibilityEntity.IsActualAppliedCommentVisible;
            IsEndTimeVisible = conditionsVisibilityEntity.IsEndTimeVisible;
            IsEndTemperatureVisible = conditionsVisibilityEntity.IsEndTemperatureVisible;
            IsEndWindSpeedVisible = conditionsVisibilityEntity.IsEndWindSpeedVisible;
            IsEndWindDirectionVisible = conditionsVisibilityEntity.IsEndWindDirectionVisible;
            IsBoomHeightVisible = conditionsVisibilityEntity.IsBoomHeightVisible;
            IsWeedHeightVisible = conditionsVisibilityEntity.IsWeedHeightVisible;
            IsCropStageVisible = conditionsVisibilityEntity.IsCropStageVisible;
            IsBufferWidthVisible = conditionsVisibilityEntity.IsBufferWidthVisible;
            IsRinseVisible = conditionsVisibilityEntity.IsRinseVisible;
            // These flags are declared earlier in the class but copied last. None of them
            // cascades, so their order here does not change the result.
            HasPrecipitationVisible = conditionsVisibilityEntity.HasPrecipitationVisible;
            IsTemperatureForecastVisible = conditionsVisibilityEntity.IsTemperatureForecastVisible;
            IsPrecipitationForecastVisible = conditionsVisibilityEntity.IsPrecipitationForecastVisible;
            IsGroundFrozenVisible = conditionsVisibilityEntity.IsGroundFrozenVisible;
            IsGroundSnowCoveredVisible = conditionsVisibilityEntity.IsGroundSnowCoveredVisible;
            IsSensitiveCropCheckVisible = conditionsVisibilityEntity.IsSensitiveCropCheckVisible;
            IsSusceptibleCropVisible = conditionsVisibilityEntity.IsSusceptibleCropVisible;
            IsTankMixPartnerSiteCheckVisible = conditionsVisibilityEntity.IsTankMixPartnerSiteCheckVisible;
            IsPlantingDateVisible = conditionsVisibilityEntity.IsPlantingDateVisible;
            IsNumberOfDaysAfterPlantingVisible = conditionsVisibilityEntity.IsNumberOfDaysAfterPlantingVisible;
            IsBeforeApplicationVisible = conditionsVisibilityEntity.IsBeforeApplicationVisible;
            IsAfterApplicationVisible = conditionsVisibilityEntity.IsAfterApplicationVisible;
        }

        /// <summary>
        /// Assigns right to left (end-of-job, regulations, field conditions, vehicle, then
        /// start-of-job), and each assignment raises its own change event.
        /// </summary>
        public void SetVisibilityOfStacks(bool isVisible) =>
            IsStartOfJobStackVisible = IsVehicleStackVisible = IsFieldConditionsStackVisible =
                IsRegulationsStackVisible = IsEndOfJobStackVisible = isVisible;

        /// <summary>
        /// Sets only the three dependent grower flags and leaves IsGrowerNotifiedVisible unchanged,
        /// so the two can disagree afterwards.
        /// </summary>
        public void SetGrowerNotified(bool isGrowerNotified) =>
            IsGrowerContactedVisible = IsGrowerNotifiedTimeVisible = IsGrowerNotifiedDateVisible = isGrowerNotified;
    }
}
