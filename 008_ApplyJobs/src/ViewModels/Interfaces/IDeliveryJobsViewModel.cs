using Apply.Core.Entities;

namespace Apply.Jobs.ViewModels.Interfaces
{
    /// <summary>
    /// The delivery jobs list.
    /// </summary>
    public interface IDeliveryJobsViewModel : IJobsViewModel<DeliveryJobEntity>
    {
    }
}
