/*
 * Carries a request's outcome as read-only values set once in the constructor: the kind asked for,
 * the resulting status, and whether a rationale should be shown.
 */
using Component.Permission.Abstractions.Enums;
using Xamarin.Essentials;

namespace Component.Permission.Abstractions.Models
{
    public class Permission
    {
        public Permission(PermissionType type, PermissionStatus status, bool shouldShowRationale)
        {
            Type = type;
            Status = status;
            ShouldShowRationale = shouldShowRationale;
        }

        public PermissionType Type { get; }

        public PermissionStatus Status { get; }

        public bool ShouldShowRationale { get; }
    }
}
