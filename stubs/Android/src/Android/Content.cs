// Stand-in for the Android SDK (Android.Content, .PM, .Res): context, intents, content resolver, package manager and resources of the stand-in phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    /// <summary>One app runs on the stand-in phone, so every context shares its package, folders and resources.</summary>
    public class Context : Java.Lang.Object
    {
        public const string VibratorService = "vibrator";

        static readonly Resources s_resources = new Resources();

        public string PackageName => PhoneSystem.PackageName;

        public Context ApplicationContext => Application.Context;

        public PackageManager PackageManager { get; } = new PackageManager();

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public Resources Resources => s_resources;

        /// <summary>The app's private folders, as /data/data/PACKAGE/files and /cache on a phone.</summary>
        public Java.IO.File FilesDir => MakeDir(new Java.IO.File(Android.OS.Environment.DataDirectory, System.IO.Path.Combine("data", PackageName, "files")));

        public Java.IO.File CacheDir => MakeDir(new Java.IO.File(Android.OS.Environment.DataDirectory, System.IO.Path.Combine("data", PackageName, "cache")));

        /// <summary>The app's folder on external storage (Android/data/PACKAGE/files[/type]), created on demand.</summary>
        public Java.IO.File GetExternalFilesDir(string type)
        {
            var files = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory, System.IO.Path.Combine("Android", "data", PackageName, "files"));
            return MakeDir(string.IsNullOrEmpty(type) ? files : new Java.IO.File(files, type));
        }

        /// <summary>
        /// In this stub only "vibrator" gives a service and any other name gives null, unlike
        /// Android, which also returns services such as the connectivity or location manager.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == VibratorService ? new Vibrator() : null;

        public Permission CheckSelfPermission(string permission) => PhoneSystem.CheckPermission(permission);

        /// <summary>The phone opens the activity (browser, viewer, installer): PhoneSystem.StartedActivities lists it.</summary>
        public void StartActivity(Intent intent)
        {
            if (intent == null)
                throw new ArgumentNullException(nameof(intent));
            // This stub only records the intent and never throws, unlike Android, which throws
            // ActivityNotFoundException when no activity handles the intent.
            PhoneSystem.AddStartedActivity(intent);
        }

        static Java.IO.File MakeDir(Java.IO.File dir)
        {
            Directory.CreateDirectory(dir.Path);
            return dir;
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }
        public string ClassName { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        readonly Dictionary<string, Java.Lang.Object> _extras = new Dictionary<string, Java.Lang.Object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        /// <summary>As on Android, setting the type clears the data and setting the data clears the type.</summary>
        public Intent SetType(string type)
        {
            Data = null;
            Type = type;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            Type = null;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtra(string name, Java.Lang.Object value)
        {
            _extras[name] = value;
            return this;
        }

        public Java.Lang.Object GetParcelableExtra(string name) => _extras.TryGetValue(name, out var value) ? value : null;

        /// <summary>
        /// This stub ignores the title, unlike Android, which stores it in the chooser as its title
        /// extra.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            return chooser;
        }

        /// <summary>The stand-in phone has a camera, a gallery and a viewer; other actions find no activity.</summary>
        public ComponentName ResolveActivity(PackageManager pm)
        {
            // This stub ignores pm and the intent's data and type and answers by action alone,
            // unlike Android, which asks the package manager for a matching activity.
            switch (Action)
            {
                case Android.Provider.MediaStore.ActionImageCapture:
                    return new ComponentName("com.android.camera", "com.android.camera.Camera");
                case ActionGetContent:
                    return new ComponentName("com.android.gallery", "com.android.gallery.Picker");
                case ActionView:
                    return new ComponentName("com.android.viewer", "com.android.viewer.View");
                case ActionChooser:
                    return new ComponentName("android", "com.android.internal.app.ChooserActivity");
                default:
                    return null;
            }
        }
    }

    public class ContentResolver : Java.Lang.Object
    {
        /// <summary>Opens a file: or a FileProvider content: uri.</summary>
        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(GetPath(uri));

        internal static string GetPath(Android.Net.Uri uri)
        {
            if (uri.Scheme == "file")
                return uri.Path;
            if (uri.Scheme == "content")
                return Android.Support.V4.Content.FileProvider.GetPath(uri);
            throw new FileNotFoundException("No content provider for " + uri);
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The installed app's version is its launcher assembly's version.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // This stub ignores flags and throws a plain Java.Lang.Exception for a missing
            // package, unlike Android, which throws PackageManager.NameNotFoundException.
            if (packageName != PhoneSystem.PackageName || PhoneSystem.AppAssembly == null)
                throw new Java.Lang.Exception("Package not installed: " + packageName);
            var version = PhoneSystem.AppAssembly.GetName().Version ?? new Version(1, 0);
            var informational = System.Reflection.CustomAttributeExtensions.GetCustomAttribute<System.Reflection.AssemblyInformationalVersionAttribute>(PhoneSystem.AppAssembly)?.InformationalVersion;
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = informational?.Split('+')[0] ?? version.ToString(),
                VersionCode = Math.Max(1, version.Major),
            };
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The app's resources: drawables are files under Resources/drawable*/ beside the running program (as in an
    /// APK's res/); screen metrics and system dimensions are the stand-in phone's.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        static readonly string[] s_dimens = { "status_bar_height", "navigation_bar_height" };
        static readonly int[] s_dimensDp = { 24, 48 };

        /// <summary>
        /// These values are fixed in this stub, while Android reports the device's real screen.
        /// </summary>
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 3f, DensityDpi = 480 };

        /// <summary>Finds the system dimensions status_bar_height and navigation_bar_height ("dimen", "android"); 0 when unknown.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            int index = Array.IndexOf(s_dimens, name);
            // This stub knows only these two names, and any other system dimension gives 0, unlike
            // Android, which finds all of them.
            return defType == "dimen" && defPackage == "android" && index >= 0 ? 0x01050000 + index : 0;
        }

        public int GetDimensionPixelSize(int id)
        {
            int index = id - 0x01050000;
            if (index < 0 || index >= s_dimensDp.Length)
                throw new Java.Lang.Exception("Resource ID #0x" + id.ToString("x") + " not found");
            return (int)Math.Round(s_dimensDp[index] * DisplayMetrics.Density);
        }

        /// <summary>The drawable file named name (extension optional), or null.</summary>
        internal string FindDrawable(string name)
        {
            var root = new DirectoryInfo(System.IO.Path.Combine(AppContext.BaseDirectory, "Resources"));
            if (!root.Exists || string.IsNullOrEmpty(name))
                return null;
            var baseName = System.IO.Path.GetFileNameWithoutExtension(name);
            return root.GetDirectories("drawable*").OrderBy(d => d.Name, StringComparer.Ordinal)
                .SelectMany(d => d.GetFiles(baseName + ".*"))
                .Select(f => f.FullName)
                .FirstOrDefault();
        }
    }
}
