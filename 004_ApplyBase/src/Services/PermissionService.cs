/*
 * Maps the app's Permission enum to Plugin.Permissions types and checks or requests each
 * permission, reducing the status to a bool that is true only for Granted. Only LocationAlways,
 * LocationWhenInUse, Storage and Photos are supported; any other value throws
 * ArgumentOutOfRangeException before the plugin is called.
 */
namespace Apply.Base.Services;

using System;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Enumerations;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

#pragma warning disable SA1202 // Elements should be ordered by access

public class PermissionService : IPermissionService
{
    private readonly IPermissions _permissions;

    public PermissionService(IPermissions permissions)
    {
        _permissions = permissions;
    }

    #pragma warning disable SA1204
    /// <summary>
    /// Reads the current status without prompting the user.
    /// </summary>
    private async Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
    #pragma warning restore SA1204
    {
        return permission switch
        {
            Permission.LocationAlways => await _permissions.CheckPermissionStatusAsync<LocationAlwaysPermission>(),
            Permission.LocationWhenInUse => await _permissions.CheckPermissionStatusAsync<LocationWhenInUsePermission>(),
            Permission.Storage => await _permissions.CheckPermissionStatusAsync<StoragePermission>(),
            Permission.Photos => await _permissions.CheckPermissionStatusAsync<PhotosPermission>(),
            _ => throw new ArgumentOutOfRangeException(nameof(permission), permission, null)
        };
    }

    /// <summary>
    /// Goes through the plugin's request call, which may prompt the user.
    /// </summary>
    private async Task<PermissionStatus> RequestPermissionAsync(Permission permission)
    {
        return permission switch
        {
            Permission.LocationAlways => await _permissions.RequestPermissionAsync<LocationAlwaysPermission>(),
            Permission.LocationWhenInUse => await _permissions.RequestPermissionAsync<LocationWhenInUsePermission>(),
            Permission.Storage => await _permissions.RequestPermissionAsync<StoragePermission>(),
            Permission.Photos => await _permissions.RequestPermissionAsync<PhotosPermission>(),
            _ => throw new ArgumentOutOfRangeException(nameof(permission), permission, null)
        };
    }

    /// <summary>
    /// Any status other than Granted gives false.
    /// </summary>
    public async Task<bool> CheckAsync(Permission permission)
    {
        return await CheckPermissionStatusAsync(permission) == PermissionStatus.Granted;
    }

    /// <summary>
    /// False for any status but Granted, such as Denied after the user refuses.
    /// </summary>
    public async Task<bool> RequestAsync(Permission permission)
    {
        return await RequestPermissionAsync(permission) == PermissionStatus.Granted;
    }
}
