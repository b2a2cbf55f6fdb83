// Stand-in for MAUI Essentials' Permissions (iOS build): each permission answers as the host is
// set (HostSettings.PermissionFor, by the permission's class name). MAUI's net10.0 Permissions
// throws and has no setter, so the app names this class through a global using alias.
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

namespace IosHost
{
    public static class Permissions
    {
        public abstract class BasePermission { }
        public class StorageRead : BasePermission { }
        public class StorageWrite : BasePermission { }
        public class LocationWhenInUse : BasePermission { }

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(HostSettings.PermissionFor(typeof(TPermission).Name));

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(HostSettings.PermissionFor(typeof(TPermission).Name));

        /// <summary>iOS never asks the app to show a rationale.</summary>
        public static bool ShouldShowRationale<TPermission>() where TPermission : BasePermission, new() => false;
    }
}
