/*
 * Lazily created singleton that uploads log files, kept through the platform ICommonLib service,
 * to a URL given by Init. CheckFailToServer posts every file from GetAppLogAllFile, and
 * CrashToServer posts the single crash file at GetFatalLogFilePath. Each file is wrapped in a
 * LogPayload, serialized to JSON, and deleted only after the server returns a success status. Both
 * do nothing until Init sets a non-blank URL, and a failed upload is swallowed, so the file stays
 * for a later call.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Winton.Core.Base;
using Winton.Apos.Service.Pcl;
using Newtonsoft.Json;
using StringContent = System.Net.Http.StringContent;
using HttpClient = System.Net.Http.HttpClient;
namespace Winton.Core.App
{
    /// <summary>
    /// 使用 Logger 抓取 Exception
    /// </summary>
    public class WLogApp
    {
        /// <summary>
        /// 取得Crash error file path
        /// </summary>
        public static string GetFatalLogFilePath()
        {
            // Joins the app file directory from ICommonLib with the fixed crash file name. Reading
            // Instance here creates the singleton if it does not exist yet.
            return Path.Combine(Instance.commlib.GetAppFilePath(), errorFileName);
        }

        /// <summary>
        /// The first access runs the private constructor through lazy, which resolves ICommonLib
        /// once.
        /// </summary>
        public static WLogApp Instance
        {
            get
            {
                return lazy.Value;
            }
        }

        private WLogApp()
        {
            // Debug mode starts off and is read only by CanLogToServer.
            IsDebugMode = false;
            commlib = Xamarin.Forms.DependencyService.Get<ICommonLib>();
        }

        /// <summary>
        /// Stays null until Init runs, which is why every upload path checks IsNullOrTrimEmpty
        /// first.
        /// </summary>
        private string url { get; set; }

        private static string errorFileName = "AFatal.log";

        private ICommonLib commlib { get; set; }

        //data
        /// <summary>
        /// Initialize the specified _url.
        /// </summary>
        /// <param name="_url">URL.</param>
        public void Init(string _url)
        {
            // Nothing is validated here. A blank URL simply keeps both upload methods inert.
            url = _url;
        }

        //service

        /// <summary>
        /// Log的此目錄需由後台自行清理
        /// </summary>
        public bool IsDebugMode { get; set; }

        /// <summary>
        /// True only when debug mode is on and a non-blank URL has been set.
        /// </summary>
        static bool CanLogToServer()
        {
            return Instance.IsDebugMode && !Instance.url.IsNullOrTrimEmpty();
        }

        //function
        /// <summary>
        /// Checks the fail to server.
        /// </summary>
        /// <returns>The fail to server.</returns>
        /// <param name="http">Http.</param>
        public static async Task CheckFailToServer(RemoteHttp http)
        {
            if (!Instance.url.IsNullOrTrimEmpty())
            {
                var files = Instance.commlib.GetAppLogAllFile();
                // Files are posted one at a time. A failure inside the try affects only that file,
                // and the loop moves on to the next.
                foreach (var file in files)
                {
                    // ReadAllText runs outside the try, so an exception while reading a file ends
                    // the whole method.
                    var contentJson = Instance.commlib.ReadAllText(file);
                    try
                    {
                        var content = new StringContent(new LogPayload<string>(contentJson).ToJsonNet(), System.Text.Encoding.UTF8, "application/json");
                        var response = await http.Client.PostAsync(Instance.url, content);
                        // EnsureSuccessStatusCode throws on a non-success status, so the delete
                        // below runs only after the server accepted the upload.
                        response.EnsureSuccessStatusCode();
                        Instance.commlib.DeleteFile(file);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Checks the Crash to server.
        /// </summary>
        /// <returns>The Crash to server.</returns>
        /// <param name="http">Http.</param>
        public static async Task CrashToServer(RemoteHttp http)
        {
            if (!Instance.url.IsNullOrTrimEmpty())
            {
                string errorFilePath = GetFatalLogFilePath();
                // Without a crash file on disk there is nothing to send and no request is made.
                if (Instance.commlib.FileExists(errorFilePath))
                {
                    var contentJson = Instance.commlib.ReadAllText(errorFilePath);
                    try
                    {


                        var content = new StringContent(new LogPayload<string>(contentJson).ToJsonNet(), System.Text.Encoding.UTF8, "application/json");
                        var response = await http.Client.PostAsync(Instance.url, content);
                        response.EnsureSuccessStatusCode();
                        // Removing the crash file after a successful post stops the next call from
                        // sending it again.
                        Instance.commlib.DeleteFile(errorFilePath);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Lazy in its default mode builds the instance once, even when several threads read
        /// Instance at the same time.
        /// </summary>
        private static readonly Lazy<WLogApp> lazy =
        new Lazy<WLogApp>(() =>
        {
            return new WLogApp();
        });
    }
}
