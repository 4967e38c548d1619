using System;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Apply.Map.ViewModels.Interfaces;
using Prism.Modularity;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;

namespace Apply.Map.ViewModels
{
    /// <summary>
    /// Shows one drift-watch record handed in by navigation; it never loads or changes the record
    /// itself, so the page only displays what the caller passed under the "DriftWatch" key.
    /// </summary>
    public class DriftWatchInfoViewModel : BaseViewModel, IDriftWatchInfoViewModel
    {
        #region Fields

        private DriftWatchEntity _driftWatch;

        #endregion

        /// <summary>
        ///     Constructor class for instantiation of the DriftWatchInfoViewModel.
        ///     The dependency injection should create the dependencies required.
        /// </summary>
        /// <param name="navigationService">Navigation service to perform page navigation tasks.</param>
        /// <param name="displayService">Service to handle message display.</param>
        /// <param name="loggingService">Service that handles application logging.</param>        
        /// <param name="applicationContextService">Service to access application context.</param>
        /// <param name="moduleManager">Prism module manager.</param>
        /// <param name="analyticsService">The Analytics Service instance.</param>
        public DriftWatchInfoViewModel(INavigationService navigationService, IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService, IModuleManager moduleManager,
            IAnalyticsService analyticsService) :
            base(navigationService, displayService, loggingService, applicationContextService, moduleManager, 
                analyticsService)
        {
        }

        #region Properties

        /// <summary>
        /// Only Initialize sets this, and SetProperty raises the change notice the page binds to;
        /// it stays null if no record of the right type arrived.
        /// </summary>
        public DriftWatchEntity DriftWatch
        {
            get { return _driftWatch; }
            private set => SetProperty(ref _driftWatch, value);
        }

        /// <summary>
        ///     Initialize event to parse passed navigation parameters. Any view model initialization logic should reside here.
        /// </summary>
        /// <param name="parameters">Navigation parameters passed to the view model.</param>
        public override void Initialize(INavigationParameters parameters)
        {
            // Checks for new navigation request to parse passed nav params and initialize.
            if (!parameters.GetNavigationMode().Equals(NavigationMode.New))
                return;

            // Retrieve drift watch object passed into view model and re-initialize the view model
            if (parameters.ContainsKey("DriftWatch") &&
                parameters.TryGetValue("DriftWatch", out DriftWatchEntity driftWatch))
            {
                // Assigned only on a new navigation; going back to this page keeps the record
                // already shown rather than clearing it.
                DriftWatch = driftWatch;
            }
        }

        #endregion
    }
}
