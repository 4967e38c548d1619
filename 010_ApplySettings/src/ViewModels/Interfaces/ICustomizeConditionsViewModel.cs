using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Utils;
using Prism.Navigation;

namespace Apply.Settings.ViewModels.Interfaces
{
    /// <summary>
    /// Customize conditions view model.
    /// </summary>
    public interface ICustomizeConditionsViewModel : IViewModel, IDestructible
    {
        /// <summary>
        /// Gets the conditions visibility.
        /// </summary>
        /// <value>The conditions visibility.</value>
        ConditionsVisibilityEntity ConditionsVisibility { get; }

        /// <summary>
        /// Gets the date applied visibility command.
        /// </summary>
        /// <value>The date applied visibility command.</value>
        RelayCommand DateAppliedCommand { get; }

        /// <summary>
        /// Gets the start time visibility command.
        /// </summary>
        /// <value>The start time visibility command.</value>
        RelayCommand StartTimeCommand { get; }

        /// <summary>
        /// Gets the start temperature visibility command.
        /// </summary>
        /// <value>The start temperature visibility command.</value>
        RelayCommand StartTemperatureCommand { get; }

        /// <summary>
        /// Gets the start wind speed visibility command.
        /// </summary>
        /// <value>The start wind speed visibility command.</value>
        RelayCommand StartWindSpeedCommand { get; }

        /// <summary>
        /// Gets the start wind direction visibility command.
        /// </summary>
        /// <value>The start wind direction visibility command.</value>
        RelayCommand StartWindDirectionCommand { get; }

        /// <summary>
        /// Gets the wind meter visibility command.
        /// </summary>
        /// <value>The wind meter visibility command.</value>
        RelayCommand WindMeterCommand { get; }

        /// <summary>
        /// Gets the meter brand visibility command.
        /// </summary>
        /// <value>The meter brand visibility command.</value>
        RelayCommand MeterBrandCommand { get; }

        /// <summary>
        /// Gets the field condition visibility command.
        /// </summary>
        /// <value>The field condition visibility command.</value>
        RelayCommand FieldConditionCommand { get; }

        /// <summary>
        /// Gets the soil moisture visibility command.
        /// </summary>
        /// <value>The soil moisture visibility command.</value>
        RelayCommand SoilMoistureCommand { get; }

        /// <summary>
        /// Gets the soil texture visibility command.
        /// </summary>
        /// <value>The soil texture visibility command.</value>
        RelayCommand SoilTextureCommand { get; }

        /// <summary>
        /// Gets the humidity visibility command.
        /// </summary>
        /// <value>The humidity visibility command.</value>
        RelayCommand HumidityCommand { get; }

        /// <summary>
        /// Gets the application speed visibility command.
        /// </summary>
        /// <value>The application speed visibility command.</value>
        RelayCommand ApplicationSpeedCommand { get; }

        /// <summary>
        /// Gets the application direction visibility command.
        /// </summary>
        /// <value>The application direction visibility command.</value>
        RelayCommand ApplicationDirectionCommand { get; }

        /// <summary>
        /// Gets the nozzle visibility command.
        /// </summary>
        /// <value>The nozzle visibility command.</value>
        RelayCommand NozzleCommand { get; }

        /// <summary>
        /// Gets the nozzle spacing visibility command.
        /// </summary>
        /// <value>The nozzle spacing visibility command.</value>
        RelayCommand NozzleSpacingCommand { get; }

        /// <summary>
        /// Gets the nozzle psi visibility command.
        /// </summary>
        /// <value>The nozzle psi visibility command.</value>
        RelayCommand NozzlePsiCommand { get; }

        /// <summary>
        /// Gets the grower notified visibility command.
        /// </summary>
        /// <value>The grower notified visibility command.</value>
        RelayCommand GrowerNotifiedCommand { get; }

        /// <summary>
        /// Gets the grower contacted visibility command.
        /// </summary>
        /// <value>The grower contacted visibility command.</value>
        RelayCommand GrowerContactedCommand { get; }

        /// <summary>
        /// Gets the grower notified date visibility command.
        /// </summary>
        /// <value>The grower notified date visibility command.</value>
        RelayCommand GrowerNotifiedDateCommand { get; }

        /// <summary>
        /// Gets the grower notified time visibility command.
        /// </summary>
        /// <value>The grower notified time visibility command.</value>
        RelayCommand GrowerNotifiedTimeCommand { get; }

        /// <summary>
        /// Gets the product supplied by visibility command.
        /// </summary>
        /// <value>The product supplied by visibility command.</value>
        RelayCommand ProductSuppliedByCommand { get; }

        /// <summary>
        /// Gets the previous chem job visibility command.
        /// </summary>
        /// <value>The previous chem job visibility command.</value>
        RelayCommand PreviousChemJobCommand { get; }

        /// <summary>
        /// Gets the previous grower visibility command.
        /// </summary>
        /// <value>The previous grower visibility command.</value>
        RelayCommand PreviousGrowerCommand { get; }

        /// <summary>
        /// Gets the product remaining visibility command.
        /// </summary>
        /// <value>The product remaining visibility command.</value>
        RelayCommand ProductRemainingCommand { get; }

        /// <summary>
        /// Gets the product remaining reason visibility command.
        /// </summary>
        /// <value>The product remaining reason visibility command.</value>
        RelayCommand ProductRemainingReasonCommand { get; }

        /// <summary>
        /// Gets the crop rotation restriction exists visibility command.
        /// </summary>
        /// <value>The crop rotation restriction exists visibility command.</value>
        RelayCommand CropRotationRestrictionExistsCommand { get; }

        /// <summary>
        /// Gets the actual applied comment visibility command.
        /// </summary>
        /// <value>The actual applied comment visibility command.</value>
        RelayCommand ActualAppliedCommentCommand { get; }

        /// <summary>
        /// Gets the end time visibility command.
        /// </summary>
        /// <value>The end time visibility command.</value>
        RelayCommand EndTimeCommand { get; }

        /// <summary>
        /// Gets the end temperature visibility command.
        /// </summary>
        /// <value>The end temperature visibility command.</value>
        RelayCommand EndTemperatureCommand { get; }

        /// <summary>
        /// Gets the end wind speed visibility command.
        /// </summary>
        /// <value>The end wind speed visibility command.</value>
        RelayCommand EndWindSpeedCommand { get; }

        /// <summary>
        /// Gets the end wind direction visibility command.
        /// </summary>
        /// <value>The end wind direction visibility command.</value>
        RelayCommand EndWindDirectionCommand { get; }

        /// <summary>
        /// Gets the boom height visibility command.
        /// </summary>
        /// <value>The boom height visibility command.</value>
        RelayCommand BoomHeightCommand { get; }

        /// <summary>
        /// Gets the weed height visibility command.
        /// </summary>
        /// <value>The weed height visibility command.</value>
        RelayCommand WeedHeightCommand { get; }

        /// <summary>
        /// Gets the crop stage visibility command.
        /// </summary>
        /// <value>The crop stage visibility command.</value>
        RelayCommand CropStageCommand { get; }

        /// <summary>
        /// Gets the buffer width visibility command.
        /// </summary>
        /// <value>The buffer width visibility command.</value>
        RelayCommand BufferWidthCommand { get; }

        /// <summary>
        /// Gets the rinse visibility command.
        /// </summary>
        /// <value>The rinse visibility command.</value>
        RelayCommand RinseCommand { get; }
        
        /// <summary>
        /// Gets the has precipitation visibility command.
        /// </summary>
        /// <value>The has precipitation visibility command.</value>
        RelayCommand HasPrecipitationCommand { get; }

        /// <summary>
        /// Gets the temperature forecast visibility command.
        /// </summary>
        /// <value>The temperature forecast visibility command.</value>
        RelayCommand TemperatureForecastCommand { get; }

        /// <summary>
        /// Gets the precipitation forecast visibility command.
        /// </summary>
        /// <value>The precipitation forecast visibility command.</value>
        RelayCommand PrecipitationForecastCommand { get; }

        /// <summary>
        /// Gets the is ground frozen visibility command.
        /// </summary>
        /// <value>The is ground frozen visibility command.</value>
        RelayCommand IsGroundFrozenCommand { get; }

        /// <summary>
        /// Gets the is ground snow covered visibility command.
        /// </summary>
        /// <value>The is ground snow covered visibility command.</value>
        RelayCommand IsGroundSnowCoveredCommand { get; }

        /// <summary>
        /// Gets the is sensitive crop check visibility command.
        /// </summary>
        /// <value>The is sensitive crop check visibility command.</value>
        RelayCommand IsSensitiveCropCheckCommand { get; }

        /// <summary>
        /// Gets the is susceptible crop visibility command.
        /// </summary>
        /// <value>The is susceptible crop visibility command.</value>
        RelayCommand IsSusceptibleCropCommand { get; }

        /// <summary>
        /// Gets the is tank mix partner check visibility command.
        /// </summary>
        /// <value>The is tank mix partner check visibility command.</value>
        RelayCommand IsTankMixPartnerSiteCheckCommand { get; }

        /// <summary>
        /// Gets the planting date visibility command.
        /// </summary>
        /// <value>The planting date visibility command.</value>
        RelayCommand PlantingDateCommand { get; }

        /// <summary>
        /// Gets the number of days after planting visibility command.
        /// </summary>
        /// <value>The number of days after planting visibility command.</value>
        RelayCommand NumberOfDaysAfterPlantingCommand { get; }

        /// <summary>
        /// Gets the before application visibility command.
        /// </summary>
        /// <value>The before application visibility command.</value>
        RelayCommand BeforeApplicationCommand { get; }

        /// <summary>
        /// Gets the after application visibility command.
        /// </summary>
        /// <value>The after application visibility command.</value>
        RelayCommand AfterApplicationCommand { get; }
    }
}
