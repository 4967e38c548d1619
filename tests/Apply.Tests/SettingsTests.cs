/*
 * Runs the settings view models on the shared server fixture's Unity container. The constructor
 * registers the settings module and its services into that container the first time any test
 * builds this class. Each test then resolves a view model, calls Initialize, and checks what the
 * view model exposes or what ends up in persisted settings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Apply.Authentication.Services.Interfaces;
using Apply.Base.DependencyServices;
using Apply.Base.Services;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Settings;
using Apply.Settings.Services.Interfaces;
using Apply.Settings.ViewModels;
using Plugin.Settings;
using Prism.Modularity;
using Prism.Navigation;
using Prism.Unity;
using Unity;
using Xunit;

namespace Apply.Tests
{
    /// <summary>The settings screens (010) against stubs/ApplyServer, as the second Sky applicator of its seed.</summary>
    [Collection("ApplyServer")]
    public class SettingsTests
    {
        private readonly ApplyServerFixture _server;

        /// <summary>
        /// xUnit builds a new instance for every test, but the fixture and its container are
        /// shared. Checking IVehicleService first keeps the module from being registered twice. The
        /// navigation, module and UI services are added only when no INavigationService exists yet,
        /// so registrations made elsewhere on the same container are kept.
        /// </summary>
        public SettingsTests(ApplyServerFixture server)
        {
            _server = server;
            var unity = server.Resolve<IUnityContainer>();
            if (!unity.IsRegistered<IVehicleService>())
            {
                // The extension wraps the same container, so everything RegisterTypes adds goes
                // into the container the fixture resolves from.
                var container = new UnityContainerExtension(unity);
                new SettingsModule().RegisterTypes(container);
                if (!unity.IsRegistered<INavigationService>())
                {
                    unity.RegisterInstance<INavigationService>(new TestNavigation());
                    unity.RegisterInstance<IModuleManager>(new ModuleManager(new ModuleCatalog(), container));
                    unity.RegisterInstance<IResourceService>(new TestResources());
                    unity.RegisterInstance<IPlatformDialogService>(new TestPlatformDialogs());
                    unity.RegisterInstance<IDeviceInfoService>(new TestDeviceInfo());
                }
            }
        }

        [Fact]
        public async Task VehicleSearchFiltersByNameOrVehicleIdAndBlankShowsAll()
        {
            await _server.LoginAsync("sky2@applyserver.test", "sky2-pass");
            // The permission is fetched after signing in and placed in the application context
            // before the view model is resolved and initialized.
            _server.Resolve<IApplicationContextService>().ApplicatorPermission = await _server.Resolve<IApplicatorPermissionService>().GetAsync();
            var viewModel = _server.Resolve<ApplicatorVehicleSelectionViewModel>();

            viewModel.Initialize(new NavigationParameters());
            // Vehicles fill in after Initialize returns, so the test polls every 50 ms for up to
            // 10 seconds. On timeout the loop just ends, and the assertion below fails on the
            // empty list.
            for (var started = DateTime.Now; viewModel.Vehicles.Count == 0 && DateTime.Now - started < TimeSpan.FromSeconds(10);)
            {
                await Task.Delay(50);
            }
            Assert.Equal(new[] { "None", "Sprayer 1", "Spreader 2", "Semi 7" }, viewModel.Vehicles.Select(x => x.Description));
            Assert.Equal(102, viewModel.SelectedVehicle.UniqueId);

            // Matching ignores case: "spr" finds "Sprayer 1" (101) and "Spreader 2" (102) but not
            // "None" or "Semi 7".
            viewModel.VehicleSearchText = "spr";
            Assert.Equal(new[] { 101, 102 }, viewModel.Vehicles.Select(x => x.UniqueId));
            // "SEMI-" is not part of any description, because "Semi 7" has a space. So the single
            // hit, 103, must come from its vehicle id.
            viewModel.VehicleSearchText = "SEMI-";
            Assert.Equal(103, Assert.Single(viewModel.Vehicles).UniqueId);
            // A search of only whitespace counts as blank and restores all four entries, "None"
            // included.
            viewModel.VehicleSearchText = " ";
            Assert.Equal(4, viewModel.Vehicles.Count);
        }

        [Fact]
        public void CustomizedConditionsAreSavedOnlyWhenThePageIsLeft()
        {
            var context = _server.Resolve<IApplicationContextService>();
            // Both planting flags start hidden, so the toggles below have a known starting point.
            context.UserConditions = new ConditionsVisibilityEntity { IsPlantingDateVisible = false, IsNumberOfDaysAfterPlantingVisible = false };
            var viewModel = _server.Resolve<CustomizeConditionsViewModel>();
            viewModel.Initialize(new NavigationParameters());
            // A new ApplicationContextService over CrossSettings.Current reads what is persisted,
            // not the in-memory context that the view model edits.
            ConditionsVisibilityEntity Stored() => new ApplicationContextService(CrossSettings.Current, new TestDevice()).UserConditions;

            viewModel.DateAppliedCommand.Execute(null);
            viewModel.NumberOfDaysAfterPlantingCommand.Execute(null);
            // The date-applied flag toggled just above still reads visible from storage, so
            // nothing has been written yet.
            Assert.True(Stored().IsDateAppliedVisible);

            viewModel.Destroy();
            var stored = Stored();
            Assert.False(stored.IsDateAppliedVisible);
            Assert.True(stored.IsNumberOfDaysAfterPlantingVisible);
            // Planting date is stored as visible even though its own command was never run.
            Assert.True(stored.IsPlantingDateVisible);
            // Clears the shared context so later tests on the same fixture don't start with these
            // flags.
            context.UserConditions = null;
        }
    }
}
