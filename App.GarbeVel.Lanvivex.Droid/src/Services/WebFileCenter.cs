/*
 * Turns each file name into a local path with GetPath and fetches into it with Download; the three
 * kinds differ only in their folder name ("ProductPicture", "Url", "Download"). The result reaches
 * callers through OnFileDownloaded rather than the returned Task. Download catches and logs its
 * own request and write errors, so that Task ends normally even when nothing was saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Winton.Core.App.Service;

namespace App.GarbeVel.Lanvivex.Droid.Services
{
    /// <summary>
    /// Keeps the file center's pictures in the app's files folder, one folder per customer and kind.
    /// A picture already kept is not fetched again: its name carries its version or is unique.
    /// </summary>
    public class WebFileCenter : IWebFileCenter
    {
        /// <summary>
        /// Carries true when the file is on disk, whether it was already there or was just written,
        /// and false when the request failed or was refused.
        /// </summary>
        public event EventHandler<WebFileCenterDownloadEventArgs> OnFileDownloaded;

        public string GetProductPicturePath(WebFileCenterOptions options, string fileName)
        {
            return GetPath(options, "ProductPicture", fileName);
        }

        public Task DownloadProductPicture(WebFileCenterOptions options, string fileName)
        {
            return Download(options, GetProductPicturePath(options, fileName));
        }

        public string GetUrlFilePath(WebFileCenterOptions options, string fileName)
        {
            return GetPath(options, "Url", fileName);
        }

        public Task DownloadUrlFile(WebFileCenterOptions options, string fileName)
        {
            return Download(options, GetUrlFilePath(options, fileName));
        }

        public string GetDownloadFilePath(WebFileCenterOptions options, string fileName)
        {
            return GetPath(options, "Download", fileName);
        }

        public Task DownloadUploadFile(WebFileCenterOptions options, string fileName)
        {
            return Download(options, GetDownloadFilePath(options, fileName));
        }

        static string GetPath(WebFileCenterOptions options, string kind, string fileName)
        {
            // A null CustId adds an empty segment, which Path.Combine skips. For example, CustId
            // "C01", kind "Url" and name "a.png" give FilesDir/FileCenter/C01/Url/a.png.
            return Path.Combine(new CommonLib().GetAppFilePath(), "FileCenter", options.CustId ?? "", kind, fileName);
        }

        /// <summary>
        /// POSTs to the file center with the options' headers, as the app's other calls do; a reply
        /// that is a file is saved to path, a JSON reply (a refusal) or a failure saves nothing.
        /// </summary>
        async Task Download(WebFileCenterOptions options, string path)
        {
            // A file already on disk is reported as saved without a request, so a newer server
            // copy under the same name is not fetched.
            bool saved = File.Exists(path);
            if (!saved)
            {
                try
                {
                    // With cookies off in the handler, any cookie has to come from
                    // options.Headers.
                    using (var client = new HttpClient(new HttpClientHandler { UseCookies = false }))
                    {
                        var request = new HttpRequestMessage(HttpMethod.Post, options.Url)
                        {
                            Content = new StringContent("{}", Encoding.UTF8, "application/json")
                        };
                        foreach (var header in options.Headers ?? new Dictionary<string, string>())
                        {
                            // A header that cannot go on a request, such as a content header,
                            // makes TryAddWithoutValidation return false, and it is dropped.
                            request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                        }
                        using (var response = await client.SendAsync(request).ConfigureAwait(false))
                        {
                            // A reply with no Content-Type gives an empty media type, which counts
                            // as a file.
                            var mediaType = response.Content.Headers.ContentType?.MediaType ?? string.Empty;
                            if (response.IsSuccessStatusCode && !mediaType.Contains("json"))
                            {
                                var bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                                Directory.CreateDirectory(Path.GetDirectoryName(path));
                                File.WriteAllBytes(path, bytes);
                                saved = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Cannot download {0}. Error: {1}", options.Url, ex.Message);
                }
            }
            // After an awaited request this runs on a pool thread because of
            // ConfigureAwait(false); for a file already on disk it runs on the caller's thread.
            OnFileDownloaded?.Invoke(this, new WebFileCenterDownloadEventArgs(saved));
        }
    }
}
