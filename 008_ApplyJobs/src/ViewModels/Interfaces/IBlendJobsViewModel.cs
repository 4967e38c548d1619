using Apply.Core.Entities;
using Prism.Commands;

namespace Apply.Jobs.ViewModels.Interfaces
{
    /// <summary>
    /// An interface where the viewmodel for jobs can store its values.
    /// </summary>
    public interface IBlendJobsViewModel : IJobsViewModel<SolroRiaJobEntity>
    {
        /// <summary>
        /// Gets the reassign job command.
        /// </summary>
        DelegateCommand<SolroRiaJobEntity> ReassignJobCommand { get; }
    }
}
