// Stand-in for the Android SDK (Java.IO binding): a file path on the stand-in phone's storage, which lives in a host folder.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public File(File parent, string child)
            : this(string.IsNullOrEmpty(child) ? parent.Path : global::System.IO.Path.Combine(parent.Path, child))
        {
        }

        public string Path { get; }

        public string AbsolutePath => global::System.IO.Path.GetFullPath(Path);

        public string Name => global::System.IO.Path.GetFileName(Path.TrimEnd('/'));

        public bool Exists() => global::System.IO.File.Exists(Path) || global::System.IO.Directory.Exists(Path);

        /// <summary>Creates the folder and its parents; false when it was there already, as in Java.</summary>
        public bool Mkdirs()
        {
            if (Exists())
                return false;
            global::System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public override string ToString() => Path;
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }
}
