using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Utils;

namespace Apply.Authentication.ViewModels.Interfaces
{
    /// <summary>
    /// Applicator Vehicle View Model
    /// </summary>
    /// <seealso cref="Apply.Base.ViewModels.Interfaces.IViewModel" />
    public interface IApplicatorVehicleViewModel : IViewModel
    {
        /// <summary>
        /// Gets the name of the applicator.
        /// </summary>
        /// <value>
        /// The name of the applicator.
        /// </value>
        string ApplicatorName { get; }

        /// <summary>
        /// Gets the selected vehicle.
        /// </summary>
        /// <value>
        /// The selected vehicle.
        /// </value>
        VehicleEntity SelectedVehicle { get; }

        /// <summary>
        /// Gets the continue command.
        /// </summary>
        /// <value>
        /// The continue command.
        /// </value>
        AsyncRelayCommand ContinueCommand { get; }

        /// <summary>
        /// Gets the change vehicle command.
        /// </summary>
        /// <value>
        /// The change vehicle command.
        /// </value>
        AsyncRelayCommand ChangeVehicleCommand { get; }
    }
}
