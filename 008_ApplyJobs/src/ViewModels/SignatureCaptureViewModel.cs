/*
 * Captures a signature to complete either a blend job or a delivery job, then sends the completed
 * job to the matching service. Initializing from navigation parameters stores one job and decides
 * whether skipping is allowed. Submit and skip both lead into CompleteJobAsync, which builds the
 * completed job with or without the signature image. It then reports the result in a toast and
 * pops the navigation stack by a depth that depends on job type and outcome.
 */
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Base.Helpers;
using Prism.Navigation;
using System;
using Apply.Jobs.Services.Interfaces;
using System.Threading.Tasks;
using Apply.Jobs.ViewModels.Interfaces;
using Prism.Modularity;
using Apply.Core.Enumerations;
using Apply.Core.Entities;
using Apply.Base.Helpers.Extensions;

namespace Apply.Jobs.ViewModels
{
    public class SignatureCaptureViewModel : BaseViewModel, ISignatureCaptureViewModel
    {
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly INavigationService _navigationService;
        private readonly IBlendJobService _blendJobService;

        private readonly IDeliveryJobService _deliveryJobService;
        /// <summary>
        /// These fields are set only by the Initialize overloads. Whichever is non-null decides
        /// which service completes the job, and the blend job is checked first.
        /// </summary>
        private SolroRiaJobEntity _blendJob;
        private DeliveryJobEntity _deliveryJob;
        private bool _isSkipVisible;

        public SignatureCaptureViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            IBlendJobService blendJobService,
            IApplicationContextService applicationContextService,
            IDeliveryJobService deliveryJobService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService)
            : base(
                  navigationService,
                  displayService,
                  loggingService,
                  applicationContextService,
                  moduleManager,
                  analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _blendJobService = blendJobService;
            _deliveryJobService = deliveryJobService;
            SubmitSignatureCommand = new AsyncRelayCommand<byte[]>(SubmitSignatureCommandHandlerAsync);
            SkipSignatureCommand = new AsyncRelayCommand(SkipSignatureCommandHandlerAsync);
        }

        private async Task SubmitSignatureCommandHandlerAsync(byte[] image)
        {
            // A null image means no signature was supplied, and busy means a completion is already
            // running, so either case ends the submit.
            if (image == null || IsBusy)
            {
                return;
            }

            await CompleteJobAsync(image);
        }

        private async Task CompleteJobAsync(byte[] image = null)
        {
            try
            {
                BeginBusy(Messages.UpdatingJob);

                var response = await GetServiceResponseEntity(image);

                // A failed call and a service answer of false both count as failure, and the API
                // response content is shown as the error text.
                if (!IsServiceResponseValid(response) || !response.ResponseEntity)
                {
                    _displayService.ShowToastMessage(
                        response.ApiResponseEntity.ApiResponseContent,
                        NotificationType.Error);

                    // Pop depths depend on job type and outcome: on failure a blend job pops 2
                    // pages and a delivery job 1, and on success they pop 3 and 2. These counts
                    // must follow any change to the pages pushed before this one.
                    if (_blendJob != null)
                    {
                        await _navigationService.SafeGoBackAsync(2);
                    }

                    if (_deliveryJob != null)
                    {
                        await _navigationService.GoBackAsync();
                    }
                }
                else
                {
                    _displayService.ShowToastMessage(
                        Messages.JobUpdateSuccess,
                        NotificationType.Success);

                    if (_blendJob != null)
                    {
                        await _navigationService.SafeGoBackAsync(3);
                    }
                    else
                    {
                        await _navigationService.SafeGoBackAsync(2);
                    }
                }
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(
                    ErrorMessageHelper.ConvertToUserFriendlyMessage(exception),
                    NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// The image passes through to GetCompletedJob unchanged, so a skip builds the completed
        /// job with a null image. Delivery jobs are sent with isLocked set to false.
        /// </summary>
        private async Task<ServiceResponseEntity<bool>> GetServiceResponseEntity(byte[] image)
        {
            if (_blendJob != null)
            {
                return await _blendJobService.UpdateAsync(_blendJobService.GetCompletedJob(_blendJob, image));
            }

            if (_deliveryJob != null)
            {
                return await _deliveryJobService.UpdateAsync(_deliveryJobService.GetCompletedJob(_deliveryJob, image)
                    , isLocked: false);
            }

            // This is reached only when no job was stored; CompleteJobAsync catches it, logs it
            // and shows a toast.
            throw new NotImplementedException("both blend and delivery job can not be null");
        }

        private async Task SkipSignatureCommandHandlerAsync()
        {
            // Skip is honoured only while IsSkipVisible is true, which Initialize sets for
            // delivery jobs and clears for blend jobs.
            if (IsSkipVisible && !IsBusy)
            {
                await CompleteJobAsync();
            }
        }

        public AsyncRelayCommand<byte[]> SubmitSignatureCommand { get; }
        public AsyncRelayCommand SkipSignatureCommand { get; }

        public bool IsSkipVisible
        {
            get => _isSkipVisible;
            set => SetProperty(ref _isSkipVisible, value);
        }

        public void Initialize(SolroRiaJobEntity blendJob)
        {
            try
            {
                BeginBusy(Messages.LoadingBlendJob);

                // A null job throws into the catch below, so the error is logged and shown and no
                // job is stored.
                _blendJob = blendJob ?? throw new ArgumentNullException(nameof(blendJob));
                // Skip is hidden, so a blend job can only be completed by submitting a signature.
                IsSkipVisible = false;
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(
                    ErrorMessageHelper.ConvertToUserFriendlyMessage(exception),
                    NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        public void Initialize(DeliveryJobEntity deliveryJob)
        {
            try
            {
                BeginBusy(Messages.LoadingDeliveryJob);

                _deliveryJob = deliveryJob ?? throw new ArgumentNullException(nameof(deliveryJob));
                // Delivery jobs may be completed without a signature through the skip command.
                IsSkipVisible = true;
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(
                    ErrorMessageHelper.ConvertToUserFriendlyMessage(exception),
                    NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }
        
        /// <summary>
        /// Only a fresh navigation initializes. The Job parameter is read first as a blend job
        /// entity and then as a delivery job entity, and the first read that succeeds picks the
        /// Initialize overload.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() != NavigationMode.New)
            {
                return;
            }

            if (parameters.ContainsKey("Job")
                && parameters.TryGetValue("Job", out SolroRiaJobEntity blendJob))
            {
                Initialize(blendJob);
                return;
            }

            if (parameters.ContainsKey("Job")
                && parameters.TryGetValue("Job", out DeliveryJobEntity deliveryJob))
            {
                Initialize(deliveryJob);
                return;
            }

            // Neither job type was found under Job. Unlike in the overloads above, this exception
            // is not caught and leaves Initialize.
            throw new NotImplementedException("both blend and delivery job can not be null");
        }
    }
}
