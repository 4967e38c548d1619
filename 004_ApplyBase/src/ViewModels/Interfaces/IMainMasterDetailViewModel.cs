/*
 * Extends IViewModel with master-detail option selection; every other listed interface is already
 * inherited through IViewModel.
 */
using System.ComponentModel;
using Apply.Core.Enumerations;
using Prism.AppModel;
using Prism.Commands;
using Prism.Navigation;

namespace Apply.Base.ViewModels.Interfaces
{
    public interface IMainMasterDetailViewModel : IViewModel, INotifyPropertyChanged, IInitialize, INavigatedAware, IPageLifecycleAware
    {
        /// <summary>
        /// The parameter is nullable, so the command can run without an option.
        /// </summary>
        DelegateCommand<MasterOption?> OptionSelectedCommand { get; }
        MasterOption SelectedOption { get; }
        string Name { get; }
    }
}
