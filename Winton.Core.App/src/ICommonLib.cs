/*
 * Declares the platform services that shared app code calls for device and build details, file and
 * folder access, upgrade and log files, downloads with progress callbacks, screen inset sizes and
 * vibration; WebImageSource shows the access pattern, resolving an implementation through
 * DependencyService.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core.Base;

namespace Winton.Core.App
{
    public interface ICommonLib
    {
        string GetAppPlatform();
        string GetVersionName();

        string GetBrand();
        string GetDeviceModel();
        string GetBuildVersion();
        string GetBuildVersionSDK();
        string GetPackageName();

        void FileExec(string fileName);

        /// <summary>
        /// WebImageSource calls FileExists on a resolved cache path before ReadAllBytes, and
        /// returns a null stream when it is false, so a missing file there yields no image instead
        /// of a failed read.
        /// </summary>
        bool FileExists(string filename);
        void DeleteFile(string filename);

        string GetTempPath();

        void RemoveUpgradeFiles(string folder);
        string GetUpgradeFileFolderPath();

        string GetAppFilePath();

        string GetAppLogPath();

        string[] GetAppLogAllFile();

        string GetRandomFileName(string path, string prefix, string ext);

        void WriteAllText(string fileName, string content);

        string ReadAllText(string fileName);

        byte[] ReadAllBytes(string fileName);

        void WriteAllBytes(string fileName, byte[] data);

        void DownloadFile(string url, string filename, Action<int, long, long> progress, Action completed, Action<Exception> error);

        string GetBaseUrl();

        bool IsStatusBarFrameGreaterThan20();

        double NavigationPaddingTop();

        double NavigationHeight();

        double BottomSafetyHeight();

        void Vibrate(long time = 300);
    }
}
