using Android.OS;

namespace App.GarbeVel.Lanvivex.Droid.Services
{
    /// <summary>
    /// Android version checks for the platform services.
    /// </summary>
    public static class SdkVersionUtils
    {
        /// <summary>
        /// API 24 (Nougat) and later: files are shared through a FileProvider content URI and the
        /// camera needs a runtime permission.
        /// </summary>
        public static bool IsAfter24()
        {
            return Build.VERSION.SdkInt >= BuildVersionCodes.N;
        }
    }
}
