/*
 * Internal list of device features a permission may cover; Unknown is the zero value.
 */
namespace App.GarbeVel.Lanvivex.Droid.Services
{
    internal enum PermissionType
    {
        Unknown,

        Battery,

        Camera,

        Flashlight,

        LocationWhenInUse,

        NetworkState,

        Vibrate,

    }
}
