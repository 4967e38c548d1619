using System.Globalization;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Jobs.Services.Interfaces;
using Plugin.ExternalMaps.Abstractions;
using Prism.AppModel;
using Prism.Services;

namespace Apply.Jobs.Services
{
    public class ExternalMapService : IExternalMapService
    {
        /// <summary>
        /// {0} is latitude and {1} is longitude; both fill the map centre and the pin query.
        /// Numbers are formatted with the invariant culture.
        /// </summary>
        public const string UrlFormat = "comgooglemaps://?center={0},{1}&views=satellite,traffic&q=@{0},{1}";

        #region Dependency Injection Constructor

        public ExternalMapService(ILauncherService launcherService, IDeviceService deviceService, IExternalMaps mapService)
        {
            _launcherService = launcherService;
            _deviceService = deviceService;
            _mapService = mapService;
        }

        #endregion

        #region Fields

        private readonly ILauncherService _launcherService;
        private readonly IDeviceService _deviceService;
        private readonly IExternalMaps _mapService;

        #endregion

        #region Functions

        public async Task<bool> OpenAsync(
            double latitude,
            double longitude,
            string title)
        {
            // HACK: Workaround for Xamarin Forms Maps library not launching Google maps
            if (_deviceService.RuntimePlatform == RuntimePlatform.iOS
                && await _launcherService.TryOpenAsync(string.Format(CultureInfo.InvariantCulture, UrlFormat, latitude, longitude)))
            {
                return true;
            }

            // The plugin opens with walking directions to the given point, labelled with title.
            return
                await _mapService.NavigateTo(title, latitude, longitude, NavigationType.Walking);
        }

        #endregion
    }
}
