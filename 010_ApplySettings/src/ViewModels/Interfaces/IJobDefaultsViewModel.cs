using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Utils;

namespace Apply.Settings.ViewModels.Interfaces
{
    /// <summary>
    /// Job defaults interface.
    /// </summary>
    public interface IJobDefaultsViewModel : IViewModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether to capture signature.
        /// </summary>
        /// <value>true if capture signature; otherwise, false.</value>
        bool CaptureSignature { get; set; }

        /// <summary>
        /// Gets the capture signature command.
        /// </summary>
        /// <value>The capture signature command.</value>
        RelayCommand CaptureSignatureCommand { get; }

        /// <summary>
        /// Gets or sets a value indicating whether to update inventory.
        /// </summary>
        /// <value>true if update inventory; otherwise, false.</value>
        bool UpdateInventory { get; set; }

        /// <summary>
        /// Gets the update inventory command.
        /// </summary>
        /// <value>The update inventory command.</value>
        RelayCommand UpdateInventoryCommand { get; }
    }
}
