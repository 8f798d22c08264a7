/*
 * Internal list of possible permission check outcomes, from Denied through Unknown.
 */
namespace App.GarbeVel.Lanvivex.Droid.Services
{
    internal enum PermissionStatus
    {
        Denied,

        Disabled,

        Granted,

        Restricted,

        Unknown,
    }
}
