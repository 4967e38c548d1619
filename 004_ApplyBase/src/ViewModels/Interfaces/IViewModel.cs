/*
 * Base view-model contract joining property-change notification with Prism initialization,
 * navigation and page-lifecycle hooks, plus a busy state started with a loading message.
 */
using System.ComponentModel;
using Prism.AppModel;
using Prism.Navigation;

namespace Apply.Base.ViewModels.Interfaces
{
    public interface IViewModel : INotifyPropertyChanged, IInitialize, INavigatedAware, IPageLifecycleAware
    {
        bool IsBusy { get; }
        bool IsActionsAllowed { get; }
        void BeginBusy(string loadingMessage);
        void EndBusy();
    }
}
