using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Authentication.Services.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Map;
using Apply.Map.ViewModels;
using Prism.Navigation;
using Prism.Unity;
using Unity;
using Unity.Resolution;
using Xunit;

namespace Apply.Tests
{
    /// <summary>
    /// The route overview of Apply.Map (009) against stubs/ApplyServer, as the Sky applicator of its seed (open jobs 501
    /// on field f1, 511 and 531 on field f2, 512 on field f3).
    /// </summary>
    [Collection("ApplyServer")]
    public class MapTests
    {
        private static bool _registered;
        private readonly ApplyServerFixture _server;
        private readonly UnityContainerExtension _container;
        private readonly RecordingNavigation _navigation = new RecordingNavigation();

        public MapTests(ApplyServerFixture server)
        {
            _server = server;
            _container = new UnityContainerExtension(server.Resolve<IUnityContainer>());
            // The jobs modules and the device stand-ins the jobs services take, as JobsTests registers them.
            _ = new JobsTests(server);
            if (!_registered)
            {
                _registered = true;
                new MapModule().RegisterTypes(_container);
            }
        }

        private T Resolve<T>() => _container.Instance.Resolve<T>(new DependencyOverride<INavigationService>(_navigation));

        [Fact]
        public async Task RouteOverviewGroupsTheJobsOfOneFieldUnderOnePinThatOpensTheSelection()
        {
            await _server.LoginAsync("sky@applyserver.test", "sky-pass");
            _server.Resolve<IApplicationContextService>().ApplicatorPermission = await _server.Resolve<IApplicatorPermissionService>().GetAsync();
            var overview = Resolve<RouteOverviewViewModel>();

            overview.Initialize(new NavigationParameters());
            for (var i = 0; i < 100 && overview.Pins == null; i++)
            {
                await Task.Delay(100);
            }

            Assert.Equal(3, overview.Polygons.Count);
            Assert.Equal(new[] { "+", "1", "3" }, overview.Pins.Select(p => p.Title).OrderBy(t => t));
            var several = overview.Pins.Single(p => p.Title == "+");
            several.InvokeClicked(several);
            var selection = Resolve<JobsSelectionViewModel>();
            selection.Initialize(_navigation.Last("JobsSelectionView"));
            Assert.Equal(new[] { 511, 531 }, selection.Jobs.Select(j => j.UniqueId).OrderBy(id => id));

            await selection.JobSelectedCommand.ExecuteAsync(selection.Jobs[1]);
            var detail = Resolve<JobDetailViewModel>();
            detail.Initialize(_navigation.Last("JobDetailView"));
            Assert.Same(selection.Jobs[1], detail.Job);

            var single = overview.Pins.Single(p => p.Title == "1");
            single.InvokeClicked(single);
            Assert.Equal(501, _navigation.Last("JobDetailView").GetValue<Apply.Core.Entities.SolroRiaJobEntity>("Job").UniqueId);
        }
    }

    /// <summary>Records each navigation with its parameters.</summary>
    public class RecordingNavigation : INavigationService
    {
        private readonly List<(string Name, INavigationParameters Parameters)> _calls = new List<(string, INavigationParameters)>();

        public INavigationParameters Last(string name) => _calls.Last(c => c.Name == name).Parameters;

        public Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            _calls.Add((name, parameters));
            return Task.FromResult<INavigationResult>(new NavigationResult { Success = true });
        }

        public Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true) =>
            NavigateAsync(uri.OriginalString, parameters, useModalNavigation, animated);

        public Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true) =>
            Task.FromResult<INavigationResult>(new NavigationResult { Success = true });
    }
}
