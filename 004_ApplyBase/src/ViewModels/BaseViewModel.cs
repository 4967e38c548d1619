/*
 * Base for view models, combining a busy indicator, a session check on navigation and screen
 * tracking on appearing. The busy count is static, so every view model shares it. BeginBusy and
 * EndBusy must be paired, and the loading overlay hides only when all outstanding work across view
 * models has ended. On each navigation to a view model not in the excluded list, an expired
 * session sends the user to the login view. IsServiceResponseValid shows the error toast itself,
 * so callers only act on its result.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Prism.AppModel;
using Prism.Modularity;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace Apply.Base.ViewModels
{
    public abstract class BaseViewModel :
        BindableBase,
        IViewModel
    {
        /// <summary>
        /// Static, so one count covers every view model; changes to it go through Interlocked.
        /// </summary>
        private static volatile int _busyTaskCount;

        private readonly IApplicationContextService _applicationContextService;
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IModuleManager _moduleManager;
        private readonly IAnalyticsService _analyticsService;
        private string _title;

        protected BaseViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _moduleManager = moduleManager;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// CompareExchange with 0 and 0 leaves the value unchanged and returns it, which gives an
        /// atomic read.
        /// </summary>
        public bool IsBusy => Interlocked.CompareExchange(ref _busyTaskCount, 0, 0) != 0;
        public bool IsActionsAllowed => _busyTaskCount == 0;

        public void BeginBusy(string loadingMessage)
        {
            try
            {
                IncrementCounter();
                // Right after the increment the count is above zero, so the overlay is shown on
                // every BeginBusy, each time with that call's message. For example, two
                // overlapping calls show it twice and leave the count at 2.
                if (IsBusy)
                {
                    _displayService.ShowLoading(loadingMessage);
                }

                // Only this instance raises the change, so other view models bound to IsBusy are
                // not told that the shared count moved.
                RaisePropertyChanged(nameof(IsBusy));
            }
            catch (Exception ex)
            {
                // Failures are logged rather than thrown, so wrapping work in BeginBusy and
                // EndBusy does not throw into the caller.
                _loggingService.Log(ex);
            }
        }

        public void EndBusy()
        {
            try
            {
                DecrementCounter();
                // The overlay hides only when the count reaches zero. With the count at 2, the
                // first EndBusy leaves it showing and the second hides it.
                if (!IsBusy)
                {
                    _displayService.HideLoading();
                }

                RaisePropertyChanged(nameof(IsBusy));
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
            }
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value, nameof(Title));
        }

        private static readonly string[] ExcludedViews =
        {
          "LoginViewModel",
          "SecretDoorViewModel",
          "JobsViewModel"
        };

        private static bool IsViewModelExcluded(BaseViewModel viewModel)
        {
            // Matches on the runtime class name, so a subclass or renamed class is excluded only
            // if its exact name is listed.
            return ExcludedViews.Contains(viewModel.GetType().Name);
        }

        protected bool IsUserSessionValid()
        {
            return _applicationContextService.IsUserSessionValid();
        }

        protected async Task DisplayLoginViewAsync()
        {
            try
            {
                // Loaded before navigating, so the navigation runs with whatever this module
                // registers.
                _moduleManager.LoadModule("Apply.Authentication");
                await _navigationService.SafeNavigateAsync("app:///LoginView", null, false, true);
            }
            catch (Exception ex)
            {
                _displayService.ShowToastMessage(ex.Message);
                _loggingService.Log(ex);
            }
        }

        private static void IncrementCounter()
        {
            Interlocked.Increment(ref _busyTaskCount);
        }

        private static void DecrementCounter()
        {
            // An EndBusy without a matching BeginBusy leaves the count at zero instead of taking
            // it below zero.
            if (_busyTaskCount > 0)
            {
                Interlocked.Decrement(ref _busyTaskCount);
            }
        }

        protected bool IsServiceResponseValid<T>(ServiceResponseEntity<T> serviceResponseEntity)
        {
            // A missing response or missing inner API response gives a generic toast. Callers only
            // need to stop when this returns false, because the message has already been shown.
            if (serviceResponseEntity?.ApiResponseEntity == null)
            {
                _displayService.ShowToastMessage(Messages.NullServiceResponseErrorMessage);
                return false;
            }

            if (!serviceResponseEntity.ApiResponseEntity.IsSuccessStatusCode)
            {
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertApiResponseEntityToErrorText(serviceResponseEntity.ApiResponseEntity));
                return false;
            }

            return true;
        }

        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Declared async void, so the catch below is the only place its errors are handled. The
        /// session check runs after every navigation to this view model.
        /// </summary>
        public virtual async void OnNavigatedTo(INavigationParameters parameters)
        {
            try
            {
                // Excluded view models such as the login screen skip the check; otherwise reaching
                // the login view with a lapsed session would redirect to the login view again.
                if (!IsViewModelExcluded(this) && !IsUserSessionValid())
                {
                    await DisplayLoginViewAsync();
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage());
            }
        }

        public abstract void Initialize(INavigationParameters parameters);

        public virtual void OnAppearing()
        {
            // Each time a page appears, the page currently shown is recorded as the analytics
            // screen.
            _analyticsService.SetCurrentScreen();
        }

        public virtual void OnDisappearing()
        {
        }
    }
}
