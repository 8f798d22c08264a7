// Stand-in for the Android SDK (Android.Net.Uri, Android.Provider.MediaStore).
namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        readonly string _text;
        readonly System.Uri _uri;

        Uri(string text)
        {
            _text = text;
            System.Uri.TryCreate(text, System.UriKind.Absolute, out _uri);
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);

        public string Scheme => _uri?.Scheme;

        public string Authority => _uri?.Authority;

        /// <summary>The decoded path; a file: uri gives the file's path.</summary>
        public string Path => _uri == null ? _text : System.Uri.UnescapeDataString(_uri.AbsolutePath);

        public override string ToString() => _text;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}
