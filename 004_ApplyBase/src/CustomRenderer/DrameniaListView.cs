using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// List view that runs ItemTappedCommand with the tapped item and ItemSelectedCommand with
    /// the newly selected item, so view models need no event handlers.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DrameniaListView : ListView
    {
        public static readonly BindableProperty ItemTappedCommandProperty = BindableProperty.Create(nameof(ItemTappedCommand),
            typeof(ICommand), typeof(DrameniaListView));

        public static readonly BindableProperty ItemSelectedCommandProperty = BindableProperty.Create(nameof(ItemSelectedCommand),
            typeof(ICommand), typeof(DrameniaListView));

        public DrameniaListView()
        {
            ItemTapped += (sender, e) => Run(ItemTappedCommand, e.Item);
            // Clearing the selection raises ItemSelected with null, which is not a selection.
            ItemSelected += (sender, e) => Run(e.SelectedItem == null ? null : ItemSelectedCommand, e.SelectedItem);
        }

        public ICommand ItemTappedCommand
        {
            get => (ICommand)GetValue(ItemTappedCommandProperty);
            set => SetValue(ItemTappedCommandProperty, value);
        }

        public ICommand ItemSelectedCommand
        {
            get => (ICommand)GetValue(ItemSelectedCommandProperty);
            set => SetValue(ItemSelectedCommandProperty, value);
        }

        private static void Run(ICommand command, object item)
        {
            if (command?.CanExecute(item) == true)
            {
                command.Execute(item);
            }
        }
    }
}
