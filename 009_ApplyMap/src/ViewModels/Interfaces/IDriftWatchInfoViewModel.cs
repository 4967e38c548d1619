/*
 * View model contract exposing a single read-only DriftWatch record.
 */
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;

namespace Apply.Map.ViewModels.Interfaces
{
    public interface IDriftWatchInfoViewModel : IViewModel
    {
        DriftWatchEntity DriftWatch { get; }
    }
}
