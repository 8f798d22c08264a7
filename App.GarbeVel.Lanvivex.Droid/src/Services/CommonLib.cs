using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Winton.Core.App;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Droid.Services
{
    /// <summary>
    /// The Android side of ICommonLib: device facts, the app's folders and files, downloads,
    /// opening files and screen sizes.
    /// </summary>
    public class CommonLib : ICommonLib
    {
        const string ApkMimeType = "application/vnd.android.package-archive";

        static Context Context => Android.App.Application.Context;

        public string GetAppPlatform()
        {
            return "android";
        }

        public string GetVersionName()
        {
            return Context.PackageManager.GetPackageInfo(Context.PackageName, 0).VersionName;
        }

        public string GetBrand()
        {
            return Build.Brand;
        }

        public string GetDeviceModel()
        {
            return Build.Model;
        }

        public string GetBuildVersion()
        {
            return Build.VERSION.Release;
        }

        public string GetBuildVersionSDK()
        {
            return Build.VERSION.Sdk;
        }

        public string GetPackageName()
        {
            return Context.PackageName;
        }

        /// <summary>
        /// A web address opens in the browser; a file opens in the app that takes its type (an apk in
        /// the package installer), shared through the FileProvider on API 24 and later.
        /// </summary>
        public void FileExec(string fileName)
        {
            Intent intent;
            if (fileName.StartsWith("http://") || fileName.StartsWith("https://"))
            {
                intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(fileName));
            }
            else
            {
                var file = new Java.IO.File(fileName);
                var type = Path.GetExtension(fileName).ToLower() == ".apk" ? ApkMimeType : "*/*";
                intent = new Intent(Intent.ActionView);
                if (SdkVersionUtils.IsAfter24())
                {
                    intent.SetDataAndType(FileProvider.GetUriForFile(Context, GetPackageName() + ".fileprovider", file), type);
                    intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                }
                else
                {
                    intent.SetDataAndType(Android.Net.Uri.FromFile(file), type);
                }
            }
            intent.AddFlags(ActivityFlags.NewTask);
            Context.StartActivity(intent);
        }

        public bool FileExists(string filename)
        {
            return File.Exists(filename);
        }

        public void DeleteFile(string filename)
        {
            File.Delete(filename);
        }

        public string GetTempPath()
        {
            return Context.CacheDir.Path;
        }

        /// <summary>
        /// Removes the downloaded packages, so the next upgrade starts from an empty folder.
        /// </summary>
        public void RemoveUpgradeFiles(string folder)
        {
            foreach (var file in Directory.GetFiles(folder, "*.apk"))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// On external storage, where the package installer can read the apk.
        /// </summary>
        public string GetUpgradeFileFolderPath()
        {
            return Context.GetExternalFilesDir("Upgrade").Path;
        }

        public string GetAppFilePath()
        {
            return Context.FilesDir.Path;
        }

        public string GetAppLogPath()
        {
            var path = Path.Combine(GetAppFilePath(), "Log");
            Directory.CreateDirectory(path);
            return path;
        }

        public string[] GetAppLogAllFile()
        {
            return Directory.GetFiles(GetAppLogPath());
        }

        /// <summary>
        /// prefix_RANDOM.ext, a name no file in path has yet.
        /// </summary>
        public string GetRandomFileName(string path, string prefix, string ext)
        {
            string fileName;
            do
            {
                fileName = prefix + "_" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + "." + ext;
            }
            while (File.Exists(Path.Combine(path, fileName)));
            return fileName;
        }

        public void WriteAllText(string fileName, string content)
        {
            File.WriteAllText(fileName, content);
        }

        public string ReadAllText(string fileName)
        {
            return File.ReadAllText(fileName);
        }

        public byte[] ReadAllBytes(string fileName)
        {
            return File.ReadAllBytes(fileName);
        }

        public void WriteAllBytes(string fileName, byte[] data)
        {
            File.WriteAllBytes(fileName, data);
        }

        /// <summary>
        /// Downloads in the background; progress (percent, bytes received, total or -1 when the
        /// length is unknown), completed and error are called on the main thread.
        /// </summary>
        public void DownloadFile(string url, string filename, Action<int, long, long> progress, Action completed, Action<Exception> error)
        {
            Task.Run(async () =>
            {
                try
                {
                    using (var client = new HttpClient())
                    using (var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
                    {
                        response.EnsureSuccessStatusCode();
                        long total = response.Content.Headers.ContentLength ?? -1;
                        long received = 0;
                        int lastPercent = -1;
                        var buffer = new byte[81920];
                        using (var input = await response.Content.ReadAsStreamAsync())
                        using (var output = File.Create(filename))
                        {
                            int read;
                            while ((read = await input.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                await output.WriteAsync(buffer, 0, read);
                                received += read;
                                int percent = total > 0 ? (int)(received * 100 / total) : 0;
                                if (total == -1 || percent != lastPercent)
                                {
                                    lastPercent = percent;
                                    long r = received;
                                    Device.BeginInvokeOnMainThread(() => progress(percent, r, total));
                                }
                            }
                        }
                    }
                    Device.BeginInvokeOnMainThread(completed);
                }
                catch (Exception ex)
                {
                    Device.BeginInvokeOnMainThread(() => error(ex));
                }
            });
        }

        /// <summary>
        /// Web views load the app's own pages from its assets.
        /// </summary>
        public string GetBaseUrl()
        {
            return "file:///android_asset/";
        }

        public bool IsStatusBarFrameGreaterThan20()
        {
            return ToDp(GetSystemDimension("status_bar_height")) > 20;
        }

        /// <summary>
        /// The activity's window starts below the status bar, so the header needs no room for it.
        /// </summary>
        public double NavigationPaddingTop()
        {
            return 0;
        }

        /// <summary>
        /// Android's app bar height, in dp.
        /// </summary>
        public double NavigationHeight()
        {
            return 56;
        }

        /// <summary>
        /// The window ends above the navigation bar, so no room is kept for it.
        /// </summary>
        public double BottomSafetyHeight()
        {
            return 0;
        }

        public void Vibrate(long time = 300)
        {
            var vibrator = (Vibrator)Context.GetSystemService(Context.VibratorService);
            vibrator.Vibrate(time);
        }

        static int GetSystemDimension(string name)
        {
            var id = Context.Resources.GetIdentifier(name, "dimen", "android");
            return id > 0 ? Context.Resources.GetDimensionPixelSize(id) : 0;
        }

        static double ToDp(int pixels)
        {
            return pixels / Context.Resources.DisplayMetrics.Density;
        }
    }
}
