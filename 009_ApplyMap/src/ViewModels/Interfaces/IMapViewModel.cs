/*
 * Declares the contract for a map view model that Prism manages through its initialize, navigation
 * and page-lifecycle hooks, with extra setup from a job entity via InitializeAsync. Consumers read
 * geometry strings, drift-watch entries, the job location and map region. They switch the nine map
 * layers on and off through settable Show flags, each with a matching command, and gate them by
 * read-only availability flags. A separate command trio edits, saves or cancels the meeting point.
 */
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Utils;
using Prism.AppModel;
using Prism.Navigation;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Apply.Map.ViewModels.Interfaces
{
    public interface IMapViewModel : IViewModel, IInitialize, INavigatedAware, IPageLifecycleAware, IMasterDetailPageOptions
    {
        /// <summary>
        /// Job-specific setup, separate from Prism's IInitialize entry point; IsInitialized is
        /// exposed read-only next to it.
        /// </summary>
        Task InitializeAsync(IJobBaseEntity job);
        void LoadLocation();
        bool IsInitialized { get; }
        IList<DriftWatchEntity> DriftWatchEntities { get; }
        LocationEntity JobLocation { get; }
        string Wkt { get; }
        string ApplicationZoneWkt { get; }
        MapType MapType { get; }
        MapRegionEntity MapRegion { get; }
        bool IsPresented { get; set; }
        bool ShowFieldBoundaries { get; set; }
        bool ShowImagery { get; set; }
        bool ShowApplicatorsDrivers { get; set; }
        bool ShowJobLocation { get; set; }
        bool ShowCropChemistries { get; set; }
        bool ShowFieldEntrances { get; set; }
        bool ShowCropZone { get; set; }
        bool ShowWeatherOverlay { get; set; }
        bool ShowDriftWatch { get; set; }
        /// <summary>
        /// Availability flags are get-only, unlike the settable Show toggles, so a view can bind
        /// enabled state and on/off state to different members.
        /// </summary>
        bool IsDriftWatchAvailable { get; }
        bool IsCropZoneAvailable { get; }
        bool IsFieldBoundaryAvailable { get; }
        bool IsFieldEntrancesAvailable { get; }
        bool IsMeetingPointAvailable { get; }
        bool IsMeetingPointSaveVisible { get; }
        /// <summary>
        /// Layer commands take a nullable bool argument; some are synchronous RelayCommands and
        /// others AsyncRelayCommands.
        /// </summary>
        RelayCommand<bool?> ShowFieldBoundariesCommand { get; }
        AsyncRelayCommand<bool?> ShowApplicatorsDriversCommand { get; }
        RelayCommand<bool?> ShowImageryCommand { get; }
        AsyncRelayCommand<bool?> ShowJobLocationCommand { get; }
        AsyncRelayCommand<bool?> ShowFieldEntrancesCommand { get; }
        AsyncRelayCommand<bool?> ShowDriftWatchCommand { get; }
        RelayCommand<bool?> ShowWeatherOverlayCommand { get; }
        RelayCommand<bool?> ShowCropZoneCommand { get; }
        AsyncRelayCommand<bool?> ShowCropChemistriesCommand { get; }
        AsyncRelayCommand ShowCurrentLocationCommand { get; }
        AsyncRelayCommand NavigateToLocationCommand { get; }
        RelayCommand ShowFlyoutCommand { get; }
        /// <summary>
        /// Meeting point editing uses three commands, and IsMeetingPointSaveVisible is exposed for
        /// showing the save action.
        /// </summary>
        AsyncRelayCommand EditMeetingPointCommand { get; }
        AsyncRelayCommand SaveMeetingPointCommand { get; }
        AsyncRelayCommand CancelMeetingPointCommand { get; }
    }
}
