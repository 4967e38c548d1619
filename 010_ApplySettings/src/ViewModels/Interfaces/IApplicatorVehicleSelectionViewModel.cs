using Apply.Base.ViewModels.Interfaces;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Utils;

namespace Apply.Settings.ViewModels.Interfaces
{
    /// <summary>
    /// Applicator vehicle view model interface.
    /// </summary>
    public interface IApplicatorVehicleSelectionViewModel : IViewModel
    {
        /// <summary>
        /// Gets the name of the applicator.
        /// </summary>
        /// <value>The name of the applicator.</value>
        string ApplicatorName { get; }

        /// <summary>
        /// Gets or sets the vehicle search text.
        /// </summary>
        /// <value>The vehicle search text.</value>
        string VehicleSearchText { get; set; }

        /// <summary>
        /// Gets the vehicles.
        /// </summary>
        /// <value>The vehicles.</value>
        ObservableCollectionFast<VehicleEntity> Vehicles { get; }

        /// <summary>
        /// Gets the selected vehicle.
        /// </summary>
        /// <value>The selected vehicle.</value>
        VehicleEntity SelectedVehicle { get; }

        /// <summary>
        /// Gets the selected command.
        /// </summary>
        /// <value>The selected command.</value>
        AsyncRelayCommand<VehicleEntity> SelectedCommand { get; }
    }
}
