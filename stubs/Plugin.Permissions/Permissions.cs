// Stand-in for Plugin.Permissions (not served here): CrossPermissions.Current, IPermissions and the permission types the
// app's callers name. A plain stand-in: every check and request answers Granted.
namespace Plugin.Permissions.Abstractions
{
    using System.Threading.Tasks;

    public enum PermissionStatus
    {
        Denied,
        Granted
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync<T>()
            where T : BasePermission, new();

        Task<PermissionStatus> RequestPermissionAsync<T>()
            where T : BasePermission, new();
    }

    public abstract class BasePermission
    {
    }
}

namespace Plugin.Permissions
{
    using System;
    using System.Threading.Tasks;
    using Plugin.Permissions.Abstractions;

    public class LocationAlwaysPermission : BasePermission
    {
    }

    public class LocationWhenInUsePermission : BasePermission
    {
    }

    public class StoragePermission : BasePermission
    {
    }

    public class PhotosPermission : BasePermission
    {
    }

    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new GrantingPermissions();
    }

    internal class GrantingPermissions : IPermissions
    {
        public Task<PermissionStatus> CheckPermissionStatusAsync<T>()
            where T : BasePermission, new()
        {
            // Answers Granted without asking the platform; Plugin.Permissions reports the device's
            // actual status, which can be Denied or values this stub's enum lacks.
            return Task.FromResult(PermissionStatus.Granted);
        }

        public Task<PermissionStatus> RequestPermissionAsync<T>()
            where T : BasePermission, new()
        {
            Console.WriteLine($"[Permissions] {typeof(T).Name} requested: Granted");
            return Task.FromResult(PermissionStatus.Granted);
        }
    }
}
