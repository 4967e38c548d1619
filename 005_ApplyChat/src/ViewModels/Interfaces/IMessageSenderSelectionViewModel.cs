/*
 * Contract for a Prism view model that lists the dispatchers for a job in an observable collection
 * and exposes a command that runs when one is selected.
 */
using System.Threading.Tasks;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Utils;
using Prism.Navigation;

namespace Apply.Chat.ViewModels.Interfaces
{
    public interface IMessageSenderSelectionViewModel : IViewModel, IInitialize, INavigatedAware
    {
        ObservableCollectionFast<UserEntityBase> Dispatchers { get; }

        AsyncRelayCommand<UserEntityBase> DispatcherSelectedCommand { get; }

        Task InitializeAsync(IBlendJobBaseEntity job);
    }
}
