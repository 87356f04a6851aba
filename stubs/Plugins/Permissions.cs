// Stand-in for Plugin.Permissions (not served on NuGet). A request is answered as a person
// tapping Allow would, and the answer is kept in the app's data folder, as the phone keeps it.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Phone }

    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
    }

    public class PermissionsImplementation
    {
        static string GrantFile(Permission permission) => DataFolder.File("granted." + permission);

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(File.Exists(GrantFile(permission)) ? PermissionStatus.Granted : PermissionStatus.Denied);
        }

        // A rationale is only due after a refusal, and no request is refused here.
        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            return Task.FromResult(false);
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new Dictionary<Permission, PermissionStatus>();
            foreach (var permission in permissions)
            {
                File.WriteAllText(GrantFile(permission), "");
                results[permission] = PermissionStatus.Granted;
            }
            return Task.FromResult(results);
        }
    }
}
