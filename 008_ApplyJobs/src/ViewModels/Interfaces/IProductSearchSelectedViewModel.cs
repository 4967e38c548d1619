/*
 * Describes the view model for configuring a chosen product before it is added to a job. It holds
 * quantity, job acres, rate per quantity unit, ship-from location and the add button's enabled
 * state, with commands to set these values, add or cancel.
 */
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Utils;
using Apply.Core.Models;
using System.Collections.Generic;

namespace Apply.Jobs.ViewModels.Interfaces
{
    public interface IProductSearchSelectedViewModel : IViewModel
    {
        AsyncRelayCommand AddCommand { get; }

        AsyncRelayCommand CancelCommand { get; }

        AsyncRelayCommand ShipFromLocationCommand { get; }

        AsyncRelayCommand SetRatePerQuantityCommand { get; }

        AsyncRelayCommand SetQuantityCommand { get; }

        double Quantity { get; set; }

        double JobAcres { get; set; }

        double RatePerQuantityUnit { get; set; }

        bool AddProductButtonEnabled { get; set; }

        ShipFromLocationEntity SelectedLocation { get; set; }

        /// <summary>
        /// Supplies the job, its type, the selected product group, candidate products and two
        /// commands. One command goes back; the other receives the job detail, line item model and
        /// calculation mode as a single tuple.
        /// </summary>
        void Initialize(
            IJobBaseEntity job, JobType jobType,
            AsyncRelayCommand<(JobDetailEntity jobDetail,
                LineItemBaseModel productModel, LineItemCalculatedBy calculatedBy)>
                returnProductCommand, ProductGroupEntity selectedProduct,
            IEnumerable<ProductEntity> products,
            AsyncRelayCommand goBackCommand);
    }
}
