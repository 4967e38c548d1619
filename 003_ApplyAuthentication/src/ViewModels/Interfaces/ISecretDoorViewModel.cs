/*
 * Declares a view model contract holding two editable base addresses, with commands to update,
 * restore or cancel, and read-only flags for restore and update availability.
 */
using System;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Utils;

namespace Apply.Authentication.ViewModels.Interfaces
{
    public interface ISecretDoorViewModel : IViewModel
    {
        string AuthenticationBaseUrl { get; set; }
        string ApiBaseUrl { get; set; }

        /// <summary>
        /// Update and cancel are asynchronous commands; restore runs synchronously.
        /// </summary>
        AsyncRelayCommand UpdateCommand { get; }
        RelayCommand RestoreCommand { get; }
        AsyncRelayCommand CancelCommand { get; }

        Boolean IsRestoreEnabled { get; }
        Boolean IsUpdateEnabled { get; }
    }
}
