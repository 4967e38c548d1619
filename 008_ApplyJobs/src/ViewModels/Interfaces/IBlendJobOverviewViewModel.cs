using System.ComponentModel;
using System.Threading.Tasks;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Utils;

namespace Apply.Jobs.ViewModels.Interfaces
{
    /// <summary>
    /// An interface which stores the binding properties of blend job overview page.
    /// </summary>
    public interface IBlendJobOverviewViewModel :
        IJobOverviewViewModel,
        INotifyPropertyChanged,
        IReviewConditionsBaseViewModel
    {
        /// <summary>
        /// Gets the name of the crop.
        /// </summary>
        string CropName { get; }

        /// <summary>
        /// Gets the crop chemistry.
        /// </summary>
        string CropChemistry { get; }

        /// <summary>
        /// Gets the additional text 1.
        /// </summary>
        string AdditionalText1 { get; }

        /// <summary>
        /// Gets the additional text 2.
        /// </summary>
        string AdditionalText2 { get; }

        /// <summary>
        /// Gets the acres applied.
        /// </summary>
        double AcresApplied { get; }

        /// <summary>
        /// Gets the acres applied command.
        /// </summary>
        AsyncRelayCommand AcresAppliedCommand { get; }

        /// <summary>
        /// Gets the edit rate per quantity unit command.
        /// </summary>
        AsyncRelayCommand EditRatePerQuantityUnitCommand { get; }

        /// <summary>
        /// Gets the target pest.
        /// </summary>
        string TargetPest { get; set; }

        /// <summary>
        /// Gets the blended density.
        /// </summary>
        string BlendedDensity { get; }

        /// <summary>
        /// Gets the blended rate per acre.
        /// </summary>
        string BlendedRatePerAcre { get; }

        /// <summary>
        /// Gets the number of batches.
        /// </summary>
        string NumberOfBatches { get; }

        /// <summary>
        /// Gets the total pounds per mix.
        /// </summary>
        string TotalPoundsPerMix { get; }

        /// <summary>
        /// Gets the more comments.
        /// </summary>
        string MoreComments { get; }

        /// <summary>
        /// Gets the attachments.
        /// </summary>
        ObservableCollectionFast<LegacyAttachmentEntity> Attachments { get; }

        /// <summary>
        /// Gets the attachment selected command.
        /// </summary>
        AsyncRelayCommand<LegacyAttachmentEntity> AttachmentSelectedCommand { get; }

        /// <summary>
        /// Gets the comment toggle command.
        /// </summary>
        RelayCommand<LayoutType> CommentToggleCommand { get; }
        
        /// <summary>
        /// Gets or sets the state of the more comments layout.
        /// </summary>
        LayoutType MoreCommentsLayoutMode { get; set; }

        /// <summary>
        /// Determines if more comments is visible (has a text).
        /// </summary>
        bool IsMoreCommentsVisible { get; }

        /// <summary>
        /// Gets the application zone WKT.
        /// </summary>
        string ApplicationZoneWkt { get; }

        /// <summary>
        /// Gets the postpone command.
        /// </summary>
        AsyncRelayCommand PostponeJobCommand { get; }
        
        /// <summary>
        /// Determines if the job is already in ready state.
        /// </summary>
        bool IsJobReady { get; }
        
        /// <summary>
        /// Determines if acres applied can be edited.
        /// </summary>
        bool CanEditAcresApplied { get; }
        
        /// <summary>
        /// Determines if the user is the primary applicator of this run
        /// </summary>
        bool IsPrimaryApplicator { get; }
        
        /// <summary>
        /// Determines if the job postponed it enabled. 
        /// </summary>
        bool IsPostponedEnabled { get; }

        /// <summary>
        /// Initializes the view model with 
        /// view model's <see cref="IJobOverviewViewModel.AgroSopId"/>  and <see cref="IJobOverviewViewModel.ServiceActivity"/> 
        /// asynchronously using the specific blend job.
        /// </summary>
        /// <param name="blendJob"></param>
        Task InitializeAsync(SolroRiaJobEntity blendJob);
        
        /// <summary>
        /// Gets the Messaging tab Selected Command
        /// </summary>
        AsyncRelayCommand MessagingTabSelectedCommand { get; }
    }
}
