using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Utils;
using Prism.Commands;

namespace Apply.Settings.ViewModels.Interfaces
{
    /// <summary>
    /// Settings view model.
    /// </summary>
    public interface ISettingsViewModel : IViewModel
    {
        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        string UserName { get; }

        /// <summary>
        /// Gets the app version.
        /// </summary>
        /// <value>The app version.</value>
        string AppVersion { get; }

        /// <summary>
        /// Gets the is applicator sky applicator.
        /// </summary>
        /// <value>The is applicator sky applicator.</value>
        bool IsSkyApplicator { get; }

        /// <summary>
        /// Gets the selected option. Only implemented in tablet view.
        /// </summary>
        /// <value>The selected option.</value>
        SettingsOptions? SelectedOption { get; }

        /// <summary>
        /// Gets the sign out command.
        /// </summary>
        /// <value>The sign out command.</value>
        AsyncRelayCommand SignOutCommand { get; }

        /// <summary>
        /// Gets the show job details command.
        /// </summary>
        /// <value>The show job details command.</value>
        AsyncRelayCommand ShowJobDetailsCommand { get; }

        /// <summary>
        /// Gets the condition details command.
        /// </summary>
        /// <value>The condition details command.</value>
        AsyncRelayCommand ShowConditionDetailsCommand { get; }

        /// <summary>
        /// Gets the show applicator details command.
        /// </summary>
        /// <value>The show applicator details command.</value>
        AsyncRelayCommand ShowApplicatorDetailsCommand { get; }

        /// <summary>
        /// Gets the item tapped command.
        /// </summary>
        DelegateCommand<SettingsOptions?> OptionSelectedCommand { get; }
    }
}
