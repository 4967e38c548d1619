/*
 * Declares a non-generic jobs list contract with refresh state and a Prism refresh command, plus a
 * generic variant restricted to JobBaseEntity subtypes that adds the job list and per-job
 * commands.
 */
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Prism.Commands;
using System.Collections.Generic;

namespace Apply.Jobs.ViewModels.Interfaces
{
    public interface IJobsViewModel : 
        IViewModel
    {
        bool IsRefreshing { get; set; }

        DelegateCommand RefreshJobsCommand { get; }
    }

    public interface IJobsViewModel<T> : 
        IJobsViewModel where T : JobBaseEntity
    {
        IList<T> Jobs { get; }

        DelegateCommand<T> JobSelectedCommand { get;  }

        DelegateCommand<T> DeleteJobCommand { get; }

        DelegateCommand<T> NavigateToLocationCommand { get; }
    }
}
