using System.ComponentModel;
using System.Threading.Tasks;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Prism.AppModel;

namespace Apply.Jobs.ViewModels.Interfaces
{
    /// <summary>
    /// An interface which stores the binding properties of Delivery Job Overview page.
    /// </summary>
    public interface IDeliveryJobOverviewViewModel :
        IJobOverviewViewModel,
        INotifyPropertyChanged,
        IApplicationLifecycleAware
    {
        /// <summary>
        /// Initializes the view model with 
        /// view model's <see cref="IJobOverviewViewModel.AgroSopId"/>  and <see cref="IJobOverviewViewModel.ServiceActivity"/> 
        /// asynchronously using the specific delivery job.
        /// </summary>
        /// <param name="deliveryJob"></param>
        Task InitializeAsync(DeliveryJobEntity deliveryJob);
    }
}
