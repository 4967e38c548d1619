using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Utils;

namespace Apply.Authentication.ViewModels.Interfaces
{
    /// <summary>
    /// Login View Model
    /// </summary>
    public interface ILoginViewModel : IViewModel
    {
        /// <summary>
        /// Gets or sets the name of the User.
        /// </summary>
        /// <value>
        /// The name of the User.
        /// </value>
        string UserName { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        string Password { get; set; }

        /// <summary>
        /// Gets the login command.
        /// </summary>
        /// <value>
        /// The login command.
        /// </value>
        AsyncRelayCommand LoginCommand { get; }

        /// <summary>
        /// Gets the forgot password command.
        /// </summary>
        /// <value>
        /// The forgot password command.
        /// </value>
        AsyncRelayCommand ForgotPasswordCommand { get; }

        /// <summary>
        /// Gets the secret door command.
        /// </summary>
        /// <value>
        /// The secret door command.
        /// </value>
        AsyncRelayCommand SecretDoorCommand { get; }
    }
}
