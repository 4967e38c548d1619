using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Apply.Core.Utils
{
    /// <summary>
    /// Command that runs an asynchronous handler; while it runs the command cannot execute again.
    /// </summary>
    public class AsyncRelayCommand : AsyncRelayCommand<object>
    {
        public AsyncRelayCommand(Func<Task> execute)
            : base(parameter => execute())
        {
        }
    }

    /// <summary>
    /// Command that runs an asynchronous handler with its parameter, converted to T; while it runs
    /// the command cannot execute again.
    /// </summary>
    public class AsyncRelayCommand<T> : ICommand
    {
        private readonly Func<T, Task> _execute;
        private bool _isExecuting;

        public AsyncRelayCommand(Func<T, Task> execute) => _execute = execute;

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => !_isExecuting;

        public async Task ExecuteAsync(T parameter)
        {
            if (_isExecuting)
            {
                return;
            }

            SetExecuting(true);
            try
            {
                await _execute(parameter);
            }
            finally
            {
                SetExecuting(false);
            }
        }

        public async void Execute(object parameter) => await ExecuteAsync(CommandParameter.To<T>(parameter));

        private void SetExecuting(bool value)
        {
            _isExecuting = value;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
