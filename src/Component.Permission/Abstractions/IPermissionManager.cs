/*
 * Defines the manager's two calls: one reads a permission's current status, the other requests it
 * and returns the kind, result and rationale flag together.
 */
using System.Threading;
using System.Threading.Tasks;
using Component.Permission.Abstractions.Enums;
using Xamarin.Essentials;

namespace Component.Permission.Abstractions
{
    public interface IPermissionManager
    {
        Task<PermissionStatus> GetPermissionStatusAsync(PermissionType permissionType, CancellationToken cancellationToken);

        Task<Models.Permission> RequestPermissionAsync(PermissionType permissionType, CancellationToken cancellationToken);
    }
}
