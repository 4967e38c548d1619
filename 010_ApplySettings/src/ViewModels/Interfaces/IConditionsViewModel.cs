using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Utils;

namespace Apply.Settings.ViewModels.Interfaces
{
    /// <summary>
    /// Conditions view model interface.
    /// </summary>
    public interface IConditionsViewModel : IViewModel
    {
        /// <summary>
        /// Gets the weather location.
        /// </summary>
        /// <value>The weather location.</value>
        string WeatherLocation { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the field location should be used for weather.
        /// </summary>
        /// <value>true if uses field location for weather; otherwise, false.</value>
        bool UseFieldLocation { get; set; }

        /// <summary>
        /// Gets the change location command.
        /// </summary>
        /// <value>The change location command.</value>
        AsyncRelayCommand ChangeLocationCommand { get; }

        /// <summary>
        /// Gets the view customize conditions command.
        /// </summary>
        /// <value>The view customize conditions command.</value>
        AsyncRelayCommand ViewCustomizeConditionsCommand { get; }
    }
}
