using System;
using System.Windows.Input;

namespace Apply.Core.Utils
{
    /// <summary>
    /// Command that runs an action; it can always execute.
    /// </summary>
    public class RelayCommand : RelayCommand<object>
    {
        public RelayCommand(Action execute)
            : base(parameter => execute())
        {
        }
    }

    /// <summary>
    /// Command that runs an action with its parameter, converted to T.
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public RelayCommand(Action<T> execute) => _execute = execute;

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(T parameter) => _execute(parameter);

        void ICommand.Execute(object parameter) => _execute(CommandParameter.To<T>(parameter));
    }

    internal static class CommandParameter
    {
        /// <summary>
        /// Converts a bound parameter (often a string from XAML) to the command's type.
        /// </summary>
        public static T To<T>(object parameter)
        {
            if (parameter == null || parameter is T)
            {
                return parameter == null ? default : (T)parameter;
            }

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return type.IsEnum
                ? (T)Enum.Parse(type, parameter.ToString())
                : (T)Convert.ChangeType(parameter, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
