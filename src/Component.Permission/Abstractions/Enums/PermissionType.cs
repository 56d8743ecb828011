/*
 * Names the six permission kinds the manager can check or request.
 */
namespace Component.Permission.Abstractions.Enums
{
    public enum PermissionType
    {
        Camera,
        ContactsRead,
        Location,
        Microphone,
        Storage,
        Phone
    }
}
