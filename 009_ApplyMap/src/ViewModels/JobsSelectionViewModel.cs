/*
 * Shows a list of jobs handed in through navigation and opens the detail page for the one the user
 * picks. Initialize reads the "Jobs" list only on a new navigation and stores it in Jobs for
 * binding. JobSelectedCommand then passes the chosen job under the "Job" key, the same key the job
 * detail view model reads in its own Initialize. The shared busy state blocks overlapping
 * selections, and any failure is logged and shown as a toast instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Jobs.ViewModels;
using Apply.Map.ViewModels.Interfaces;
using AutoMapper;
using Prism.Common;
using Prism.Modularity;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;
using IApplicationContextService = Apply.Base.Services.Interfaces.IApplicationContextService;
using ILoggingService = Apply.Base.Services.Interfaces.ILoggingService;

namespace Apply.Map.ViewModels
{
    public class JobsSelectionViewModel : BaseViewModel, IJobsSelectionViewModel
    {
        #region Constructor

        /// <summary>
        /// The services go to the base class but are also kept in local fields, because the command
        /// handler calls them directly.
        /// </summary>
        public JobsSelectionViewModel(INavigationService navigationService, IDisplayService displayService,
            ILoggingService loggingService, IApplicationContextService applicationContextService,
            IModuleManager moduleManager, Base.Services.Interfaces.IAnalyticsService analyticsService)
            : base(
                navigationService, displayService, loggingService, applicationContextService, moduleManager,
                analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            JobSelectedCommand = new AsyncRelayCommand<SolroRiaJobEntity>(JobSelectedCommandHandler);
        }

        #endregion

        #region Fields

        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Stays null until a new navigation brings a "Jobs" parameter.
        /// </summary>
        private IList<SolroRiaJobEntity> _jobs;

        #endregion

        #region Command Handler Implementation

        private async Task JobSelectedCommandHandler(SolroRiaJobEntity job)
        {
            // Skipping when busy stops repeated taps from starting a second navigation while one
            // is still running.
            if (IsBusy || job == null)
                return;
            try
            {
                BeginBusy(Messages.LoadingJobDetails);
                // The same parameters are used both for closing popups and for opening the detail
                // view.
                var navParam = new NavigationParameters {{"Job", job}};
                // Open popups are closed before the detail page is navigated to.
                await _navigationService.ClearPopupStackAsync(navParam);
                await _navigationService.SafeNavigateAsync("JobDetailView", navParam, false, true);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                // The exception is not rethrown, so the command still finishes and the user sees
                // only the converted message.
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage());
            }
            finally
            {
                // Runs on every path; without it IsBusy would stay set and the guard above would
                // ignore all later selections.
                EndBusy();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created once in the constructor and never replaced, so bindings keep one command
        /// instance.
        /// </summary>
        public AsyncRelayCommand<SolroRiaJobEntity> JobSelectedCommand { get; }

        public IList<SolroRiaJobEntity> Jobs
        {
            get => _jobs;
            // The setter is private, so only Initialize assigns the list, and SetProperty notifies
            // bound views.
            private set => SetProperty(ref _jobs, value);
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

            // Retrieve jobs passed into view model and re-initialize the view model
            if (parameters.ContainsKey("Jobs") && parameters.TryGetValue("Jobs", out IList<SolroRiaJobEntity> jobs))
                Jobs = jobs;
        }

        #endregion
    }
}
