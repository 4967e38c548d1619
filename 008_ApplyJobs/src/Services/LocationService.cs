/*
 * Reads the device position through the Plugin.Geolocator abstraction and opens an external map
 * for navigation. GetCurrentLocationAsync first makes sure the when-in-use location permission is
 * granted, asking for it only if it is missing. It then reads a position with a 15-second timeout.
 * When that throws, it logs the error and falls back to the last known location. A null position
 * from the plugin becomes the default coordinates, while a refused permission returns null.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Jobs.Services.Interfaces;
using Plugin.Geolocator.Abstractions;
using Apply.Core.Constants;

namespace Apply.Jobs.Services
{
	public class LocationService : ILocationService
	{
		private readonly ILoggingService _loggingService;
		private readonly IPermissionService _permissionService;
		private readonly IGeolocator _geoLocator;
		private readonly IExternalMapService _googleMapService;

		/// <summary>
		/// One shared instance: every null plugin position returns this same object, so a caller
		/// that changes it changes the fallback for all later calls.
		/// </summary>
		private static readonly PositionEntity DefaultPositionEntity = new PositionEntity
		{
			Latitude = AppConstants.DefaultLatitude,
			Longitude = AppConstants.DefaultLongitude
		};

		public LocationService(
			ILoggingService loggingService,
			IPermissionService permissionService,
			IGeolocator geoLocator,
			IExternalMapService googleMapService)
		{
			_loggingService = loggingService;
			_permissionService = permissionService;
			_geoLocator = geoLocator;
			_googleMapService = googleMapService;
			// DesiredAccuracy is the plugin's accuracy target, in metres.
			_geoLocator.DesiredAccuracy = 25;
		}

		private static PositionEntity GetPosition(Position position)
		{
			return position != null
				? new PositionEntity
				{
					Latitude = position.Latitude,
					Longitude = position.Longitude
				}
				: DefaultPositionEntity;
		}

		private async Task<bool> CheckAndRequestLocationPermissionsAsync(Permission permission)
		{
			var hasPermission = await HasLocationPermissionAsync(permission);

			if (!hasPermission)
			{
				hasPermission = await _permissionService.RequestAsync(permission);
			}

			return hasPermission;
		}

		private async Task<bool> HasLocationPermissionAsync(Permission permission)
		{
			// A missing permission service counts as no permission, so the request step would then
			// return false as well.
			var hasPermission = _permissionService != null;

			if (hasPermission)
			{
				hasPermission = await _permissionService?.CheckAsync(permission);
			}

			return hasPermission;
		}

		public async Task<bool> NavigateToAsync(string name, double latitude, double longitude)
		{
			return await _googleMapService.OpenAsync(latitude, longitude, name);
		}

		public async Task<PositionEntity> GetCurrentLocationAsync()
		{
			try
			{
				if (!await CheckAndRequestLocationPermissionsAsync(Permission.LocationWhenInUse))
				{
					return null;
				}

				// When geolocation is unavailable or switched off, only a lost permission stops
				// the read. Otherwise GetPositionAsync is still attempted and any failure lands in
				// the catch.
				if (!_geoLocator.IsGeolocationAvailable || !_geoLocator.IsGeolocationEnabled)
				{
					if (!await HasLocationPermissionAsync(Permission.LocationWhenInUse))
					{
						return null;
					}
				}

				var currentSavedPosition =
					await _geoLocator.GetPositionAsync(TimeSpan.FromSeconds(15));

				return GetPosition(currentSavedPosition);
			}
			catch (Exception e)
			{
				_loggingService.Log(e);

				// If GetLastKnownLocationAsync also returns null, the default coordinates are
				// returned. An exception it throws is not caught here and reaches the caller.
				return GetPosition(await _geoLocator.GetLastKnownLocationAsync());
			}
		}
	}
}
