/*
 * View model contract exposing a list of SolroRiaJobEntity jobs and an async relay command that
 * takes the selected job.
 */
using System.Collections.Generic;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Utils;

namespace Apply.Map.ViewModels.Interfaces
{
    public interface IJobsSelectionViewModel : IViewModel
    {
        IList<SolroRiaJobEntity> Jobs { get; }
        AsyncRelayCommand<SolroRiaJobEntity> JobSelectedCommand { get; }
    }
}
