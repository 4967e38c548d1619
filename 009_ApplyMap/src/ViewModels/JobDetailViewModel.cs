using System;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Map.ViewModels.Interfaces;
using Prism.Modularity;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;

namespace Apply.Map.ViewModels
{
    /// <summary>
    /// Shows the job passed under the "Job" key, which JobsSelectionViewModel supplies when a job
    /// is picked from the list.
    /// </summary>
    public class JobDetailViewModel : BaseViewModel, IJobDetailViewModel
    {
        #region Fields

        private SolroRiaJobEntity _job;

        #endregion

        /// <summary>
        ///     Constructor class for instantiation of the JobDetailViewModel.
        ///     The dependency injection should create the dependencies required.
        /// </summary>
        /// <param name="navigationService">Navigation service to perform page navigation tasks.</param>
        /// <param name="displayService">Service to handle message display.</param>
        /// <param name="loggingService">Service that handles application logging.</param>        
        /// <param name="applicationContextService">Service to access application context.</param>
        /// <param name="moduleManager">Prism module manager.</param>
        /// <param name="analyticsService">The Analytics Service instance.</param>
        public JobDetailViewModel(INavigationService navigationService, IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService, IModuleManager moduleManager,
            IAnalyticsService analyticsService) :
            base(navigationService, displayService, loggingService, applicationContextService, moduleManager,
                analyticsService)
        {
        }

        #region Properties

        /// <summary>
        /// Set only from Initialize through SetProperty so the bound page refreshes; remains null
        /// if the "Job" parameter is absent or holds another type.
        /// </summary>
        public SolroRiaJobEntity Job
        {
            get { return _job; }
            private set => SetProperty(ref _job, value);
        }

        #endregion

        #region BaseViewModel Overrides

        /// <summary>
        ///     Initialize event to parse passed navigation parameters. Any view model initialization logic should reside here.
        /// </summary>
        /// <param name="parameters">Navigation parameters passed to the view model.</param>
        public override void Initialize(INavigationParameters parameters)
        {
            // Checks for new navigation request to parse passed nav params and initialize.
            if (!parameters.GetNavigationMode().Equals(NavigationMode.New))
                return;

            // Retrieve job object passed into view model and re-initialize the view model
            if (parameters.ContainsKey("Job") && parameters.TryGetValue("Job", out SolroRiaJobEntity job))
            {
                // Skipped when the page is revisited by back navigation, so the job from the first
                // visit stays on screen.
                Job = job;
            }
        }

        #endregion
    }
}
