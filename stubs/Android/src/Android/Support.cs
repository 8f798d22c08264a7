// Stand-in for the Android support library (Android.Support.V4.App/.Content): permission helpers and FileProvider.
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);
    }

    /// <summary>Shares app files as content://AUTHORITY/root/PATH uris (a provider configured with a root-path).</summary>
    public class FileProvider : Java.Lang.Object
    {
        const string RootSegment = "/root";

        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
            => Android.Net.Uri.Parse("content://" + authority + RootSegment + new System.Uri(file.AbsolutePath).AbsolutePath);

        internal static string GetPath(Android.Net.Uri uri)
        {
            var path = uri.Path;
            if (!path.StartsWith(RootSegment + "/"))
                throw new System.IO.FileNotFoundException("No file shared as " + uri);
            return path.Substring(RootSegment.Length);
        }
    }
}
