/*
 * View model contract exposing a single read-only SolroRiaJobEntity as Job.
 */
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;

namespace Apply.Map.ViewModels.Interfaces
{
    public interface IJobDetailViewModel: IViewModel
    {
        SolroRiaJobEntity Job { get; }
    }
}
