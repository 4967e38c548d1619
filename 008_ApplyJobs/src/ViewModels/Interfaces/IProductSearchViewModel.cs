using Apply.Base.ViewModels.Interfaces;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Models;
using Apply.Core.Utils;

namespace Apply.Jobs.ViewModels.Interfaces
{
    /// <summary>
    /// Contract for searching products to add to a job.
    /// </summary>
    public interface IProductSearchViewModel : IViewModel
    {
        string SearchText { get; set; }

        ObservableCollectionFast<ProductGroupEntity> Products { get; }

        ProductGroupEntity SelectedProduct { get; set; }

        AsyncRelayCommand ProductSelectedCommand { get; }

        AsyncRelayCommand SearchCommand { get; }

        /// <summary>
        /// Initializes the Search UI with the appropariate data
        /// </summary>
        /// <param name="job">The job</param>
        /// <param name="jobType">The job type</param>
        /// <param name="returnProductCommand">The product to be returned</param>
        void Initialize(IJobBaseEntity job, JobType jobType,
            AsyncRelayCommand<(JobDetailEntity jobDetail, LineItemBaseModel productModel, LineItemCalculatedBy calculatedBy)>
                returnProductCommand);

        /// <summary>
        /// Read-only, so it is set by the implementation and not by the caller.
        /// </summary>
        bool IsBlendJob { get; }
    }
}
