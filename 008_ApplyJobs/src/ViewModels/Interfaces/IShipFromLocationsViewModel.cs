/*
 * Defines choosing a ship-from location for a product. InitializeAsync receives the product and a
 * synchronous command to call with the chosen location. Locations are exposed grouped under string
 * keys.
 */
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Utils;
using System.Threading.Tasks;

namespace Apply.Jobs.ViewModels.Interfaces
{
    public interface IShipFromLocationsViewModel : IViewModel
    {
        AsyncRelayCommand<ShipFromLocationEntity> LocationSelectedCommand { get; }

        Task InitializeAsync(
            ProductEntityBase product,
            RelayCommand<ShipFromLocationEntity> locationReturnCommand);

        ObservableCollectionFast<Grouping<string, ShipFromLocationEntity>> ShipFromLocationsGrouped { get; }
    }
}
