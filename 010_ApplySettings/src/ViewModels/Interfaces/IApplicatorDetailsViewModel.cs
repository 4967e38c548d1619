using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Utils;

namespace Apply.Settings.ViewModels.Interfaces
{
    /// <summary>
    /// Applicator details view model interface.
    /// </summary>
    public interface IApplicatorDetailsViewModel : IViewModel
    {
        /// <summary>
        /// Gets the selected vehicle.
        /// </summary>
        /// <value>The selected vehicle.</value>
        VehicleEntity SelectedVehicle { get; }

        /// <summary>
        /// Gets the change vehicle command.
        /// </summary>
        /// <value>The change vehicle command.</value>
        AsyncRelayCommand ChangeVehicleCommand { get; }
    }
}
