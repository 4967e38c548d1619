/*
 * Declares a Prism-lifecycle-aware view model contract for a route overview, exposing only a
 * read-only collection of polygons.
 */
using Apply.Base.CustomRenderer.Models;
using Apply.Base.ViewModels.Interfaces;
using Prism.AppModel;
using Prism.Navigation;
using System.Collections.Generic;

namespace Apply.Map.ViewModels.Interfaces
{
    public interface IRouteOverviewViewModel : IViewModel, IInitialize, INavigatedAware, IPageLifecycleAware
    {
        IReadOnlyCollection<Polygon> Polygons { get; }
    }
}
