/*
 * Base view model for job screens that makes sure a user session exists and loads the current user
 * before derived screen logic runs. Initialize awaits CheckUserAuthenticationAsync. That method
 * shows the login view when the session check or the user lookup fails, and otherwise stores the
 * fetched user in the application context. Initialize then registers the user with analytics on a
 * fresh navigation. Derived classes supply RefreshJobsCommand and drive IsRefreshing, which is
 * reset when the page is left.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Core.Resources;
using Apply.Jobs.ViewModels.Interfaces;
using JetBrains.Annotations;
using Prism.Commands;
using Prism.Modularity;
using Prism.Navigation;
using Unity;
using Apply.Core.Utils;
using Apply.Base;
using Xamarin.Forms;
using Prism.Events;
using AutoMapper;

namespace Apply.Jobs.ViewModels
{
    [UsedImplicitly]
    public abstract class JobsViewModelBase : BaseViewModel, IJobsViewModel
    {
        #region Private Fields

        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IUserService _userService;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Backing field for IsRefreshing; it is written through SetProperty so bindings are
        /// notified of changes.
        /// </summary>
        private bool _isRefreshing;

        #endregion

        #region Constructors

        protected JobsViewModelBase(
            INavigationService navigationService,
            IDisplayService displayService,
            IUserService userService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService) : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _displayService = displayService;
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _userService = userService;
            _analyticsService = analyticsService;
        }

        #endregion

        #region Public Properties

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        /// <summary>
        /// The setter is protected and nothing here assigns it, so each derived view model must
        /// create the command or it stays null.
        /// </summary>
        public DelegateCommand RefreshJobsCommand { get; protected set; }

        #endregion

        #region Override Methods

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Cleared on leaving the page so that a refresh still marked as running does not show
            // as active when the page is shown again.
            IsRefreshing = false;
        }

        /// <inheritdoc />
        public override async void Initialize(INavigationParameters parameters)
        {
            // Initialize is async void, so exceptions cannot reach the caller and this catch is
            // what surfaces them. CheckUserAuthenticationAsync handles its own failures, so this
            // catch mainly covers the navigation-mode check and the analytics call.
            try
            {
                await CheckUserAuthenticationAsync();

                // Only a fresh navigation sets the analytics user. It still runs after the login
                // view was shown, because CheckUserAuthenticationAsync returns normally on that
                // path.
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    _analyticsService.SetUser();
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.Message);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Makes sure the user has been authenticated. If not it displays the login screen.
        /// </summary>
        private async Task CheckUserAuthenticationAsync()
        {
            try
            {
                // The busy state spans both checks, and the finally block ends it on every path,
                // including the early returns to the login view.
                BeginBusy(Messages.LoadingUser);

                if (IsUserSessionValid() == false)
                {
                    await DisplayLoginViewAsync();
                    return;
                }

                //Get the user from the current context.
                var getUserResponse = await _userService.GetAsync();

                // A response that fails IsServiceResponseValid is treated like an invalid session
                // and leads to the login view, not an error toast. Thrown exceptions are instead
                // logged and shown as a friendly toast.
                if (IsServiceResponseValid(getUserResponse) == false)
                {
                    await DisplayLoginViewAsync();
                    return;
                }

                // Only a valid response replaces the context user; every failure path leaves it
                // unchanged.
                _applicationContextService.User = getUserResponse.ResponseEntity;
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex));
            }
            finally
            {
                EndBusy();
            }
        }

        #endregion
    }
}
