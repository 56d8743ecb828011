/*
 * Maps the component's own PermissionType values onto Xamarin.Essentials permission classes,
 * either to check the current status or to prompt the user for it. Each public method hands its
 * work to the main thread through IMainThread and awaits the result, so the private switch methods
 * run there rather than on the caller's thread. A check returns the raw PermissionStatus, while a
 * request wraps the status in the abstractions' Permission model.
 */
using System.Threading;
using System.Threading.Tasks;
using Component.Permission.Abstractions;
using Component.Permission.Abstractions.Enums;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using PermissionModel = Component.Permission.Abstractions.Models.Permission;

namespace Component.Permission
{
    public class PermissionManager : IPermissionManager
    {
        /// <summary>
        /// Platform permission API that performs the actual check and request calls.
        /// </summary>
        private readonly IPermissions _permissions;
        /// <summary>
        /// Marshals every platform permission call onto the main thread.
        /// </summary>
        private readonly IMainThread _mainThread;

        public PermissionManager(IPermissions permissions, IMainThread mainThread)
        {
            _permissions = permissions;
            _mainThread = mainThread;
        }

        public async Task<PermissionStatus> GetPermissionStatusAsync(PermissionType permissionType, CancellationToken cancellationToken)
        {
            // The lambda returns the inner task, so the awaited value is the status once the check
            // finishes on the main thread.
            return await _mainThread.InvokeOnMainThreadAsync(() => GetPermissionStatusInternalAsync(permissionType));
        }

        /// <summary>
        /// Location is checked as LocationWhenInUse and Storage as StorageRead. Any other enum
        /// value returns Unknown without calling the platform API.
        /// </summary>
        private async Task<PermissionStatus> GetPermissionStatusInternalAsync(PermissionType permissionType)
        {
            switch (permissionType)
            {
                case PermissionType.Camera:
                    return await _permissions.CheckStatusAsync<Permissions.Camera>();
                case PermissionType.ContactsRead:
                    return await _permissions.CheckStatusAsync<Permissions.ContactsRead>();
                case PermissionType.Location:
                    return await _permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                case PermissionType.Microphone:
                    return await _permissions.CheckStatusAsync<Permissions.Microphone>();
                case PermissionType.Storage:
                    return await _permissions.CheckStatusAsync<Permissions.StorageRead>();
                case PermissionType.Phone:
                    return await _permissions.CheckStatusAsync<Permissions.Phone>();
                default:
                    return PermissionStatus.Unknown;
            }
        }

        /// <summary>
        /// For example, a Camera request that the user grants yields a model holding Camera,
        /// Granted and false.
        /// </summary>
        public async Task<PermissionModel> RequestPermissionAsync(PermissionType permissionType, CancellationToken cancellationToken)
        {
            var status = await _mainThread.InvokeOnMainThreadAsync(() => RequestPermissionStatusAsync(permissionType));
            
            return new PermissionModel(permissionType, status, false);
        }

        /// <summary>
        /// Mirrors the check switch case by case, so both switches need updating when a
        /// PermissionType is added. An unmapped type reports Unknown and shows no prompt.
        /// </summary>
        private async Task<PermissionStatus> RequestPermissionStatusAsync(PermissionType permissionType)
        {
            switch (permissionType)
            {
                case PermissionType.Camera:
                    return await _permissions.RequestAsync<Permissions.Camera>();
                case PermissionType.ContactsRead:
                    return await _permissions.RequestAsync<Permissions.ContactsRead>();
                case PermissionType.Location:
                    return await _permissions.RequestAsync<Permissions.LocationWhenInUse>();
                case PermissionType.Microphone:
                    return await _permissions.RequestAsync<Permissions.Microphone>();
                case PermissionType.Storage:
                    return await _permissions.RequestAsync<Permissions.StorageRead>();
                case PermissionType.Phone:
                    return await _permissions.RequestAsync<Permissions.Phone>();
                default:
                    return PermissionStatus.Unknown;
            }
        }

    }
}
