/*
 * Declares what a job overview screen's view model exposes: tabs, contacts, job details, map data
 * (a WKT string, center, region, cluster pins and regular pins), flags that gate starting,
 * completing and editing, and async commands for map, navigation, inventory and product actions.
 * Read-only members are filled by the implementation. The settable ones (selected tab, position,
 * map region, selected job detail) take input from the view. OnSizeAllocated and
 * ConfirmGoBackAsync are called directly rather than through commands.
 */
using Apply.Base.CustomRenderer.Models;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Utils;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Apply.Jobs.ViewModels.Interfaces
{
    public interface IJobOverviewViewModel : 
        IViewModel
    {
        List<DrameniaTabItem> Tabs { get; }

        int SelectedTabIndex { get; set; }

        List<ContactEntity> Contacts { get; }

        int Position { get; set; }

        string Wkt { get; }

        PositionEntity MapCenter { get; }

        string CustomerName { get; }

        string Comments { get; }

        /// <summary>
        /// Both pin sets are IReadOnlyCollection, so consumers can enumerate and count them but
        /// cannot add or remove pins through this interface.
        /// </summary>
        IReadOnlyCollection<MapPin> ClusterPins { get; }

        IReadOnlyCollection<MapPin> Pins { get; }

        string LocationName { get; }

        string FieldDescription { get; }

        bool CanUpdateInventory { get; }

        MapRegionEntity MapRegion { get; set; }

        bool IsBlendTicket { get; }

        bool IsStartEnabled { get; }

        bool IsCompleteEnabled { get; }

        bool IsEditEnabled { get; }

        ObservableCollectionFast<JobDetailEntity> JobDetails { get; }

        AsyncRelayCommand ViewMapCommand { get; }

        AsyncRelayCommand ShowCurrentLocationCommand { get; }

        AsyncRelayCommand NavigateToLocationCommand { get; }

        AsyncRelayCommand UpdateInventoryCommand { get; }

        AsyncRelayCommand StartJobCommand { get; }

        AsyncRelayCommand CompleteJobCommand { get; }

        AsyncRelayCommand AddProductCommand { get; }

        JobDetailEntity SelectedJobDetail { get; set; }

        AsyncRelayCommand EditShipFromLocationCommand { get; }

        AsyncRelayCommand EditQuantityCommand { get; }

        /// <summary>
        /// Receives the new tab index as an int, separately from the settable SelectedTabIndex.
        /// </summary>
        RelayCommand<int> TabSelectionChangedCommand { get; }

        string SalesPersonFullName { get; }

        void OnSizeAllocated();

        Task ConfirmGoBackAsync();

        AsyncRelayCommand RefreshCommand { get; }

        RelayCommand ProductTabSelectedCommand { get; }
    }
}
