using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Winton.Core.Base;

namespace Winton.Core.App
{
    /// <summary>
    /// POSTs JSON to server + url and reads the reply as a JsonResponseModel: Errors and unreadable
    /// replies are shown to the user, a Status other than "200" goes to the page's
    /// OnHttpCustomStatus, and Data is returned as the caller's type. Dispose it when done.
    /// </summary>
    public class RemoteHttp : IDisposable
    {
        IPageHelper Page { get; set; }
        string BaseUrl { get; set; }
        bool UseCookies { get; set; }

        /// <summary>
        /// Headers added to DefaultRequestHeaders go out with every request of this instance.
        /// </summary>
        public HttpClient Client { get; private set; }

        public RemoteHttp(IPageHelper page, string server, string defaultSite, bool useCookies)
        {
            Page = page;
            BaseUrl = server.ToHttpUrl(defaultSite);
            UseCookies = useCookies;
            // Cookies are sent and read here from CookieHelper, so the handler must leave them alone.
            Client = new HttpClient(new HttpClientHandler { UseCookies = false });
        }

        public async Task<(bool, T)> PostAsync<T>(RemoteHttpOptions options)
        {
            return await SendAsync<T>(options, JsonContent(options.Param), false);
        }

        /// <summary>
        /// When the reply asks the user (UserResponse), the question is shown, the answer is added to
        /// the Param's UserResponsed as "flag_answer" and the request is posted again. A question
        /// declined, or one that can't be answered here (no flag, upgrade, customized), stops with
        /// IsContinue false and the reply that asked it.
        /// </summary>
        public async Task<(PostAsyncResult, T)> PostAsync<T>(RemoteHttpOptions<T> options) where T : IUserResponse
        {
            while (true)
            {
                var (success, data) = await PostAsync<T>((RemoteHttpOptions)options);
                var result = new PostAsyncResult { Success = success, IsContinue = success };
                var userResponse = data == null ? null : data.UserResponse;
                if (!success || userResponse == null)
                {
                    return (result, data);
                }

                result.IsContinue = false;
                result.ResponseCode = userResponse.Code;
                result.NotContinueFlag = userResponse.ResponseFlag;
                var answer = await AskUser(userResponse);
                var responsed = options.Param as IUserResponsed;
                if (answer == null || responsed == null || userResponse.ResponseFlag.IsNullOrTrimEmpty())
                {
                    return (result, data);
                }

                var prefix = userResponse.ResponseFlag + "_";
                responsed.UserResponsed = responsed.UserResponsed ?? new List<string>();
                responsed.UserResponsed.RemoveAll(c => c.StartsWith(prefix));
                responsed.UserResponsed.Add(prefix + answer);
            }
        }

        /// <summary>
        /// A file reply puts its bytes into options.FileBytes; a JSON reply is read like any other,
        /// its Data as T, and leaves FileBytes null. True when the server answered without failure.
        /// </summary>
        public async Task<bool> DownloadFileAsync<T>(RemoteHttpOptions options)
        {
            var (success, _) = await SendAsync<T>(options, JsonContent(options.Param), true);
            return success;
        }

        /// <summary>
        /// Posts options.FileBytes as the multipart field "file" named options.FileName.
        /// </summary>
        public async Task<(bool, T)> UploadFileAsync<T>(RemoteHttpOptions options)
        {
            var content = new MultipartFormDataContent();
            content.Add(new ByteArrayContent(options.FileBytes), "file", options.FileName);
            return await SendAsync<T>(options, content, false);
        }

        public void Dispose()
        {
            Client.Dispose();
        }

        static HttpContent JsonContent(object param)
        {
            return new StringContent((param ?? new object()).ToJsonNet(), Encoding.UTF8, "application/json");
        }

        string GetUrl(string url)
        {
            if (url != null && (url.StartsWith("http://") || url.StartsWith("https://")))
            {
                return url;
            }
            return BaseUrl + url;
        }

        async Task<(bool, T)> SendAsync<T>(RemoteHttpOptions options, HttpContent content, bool isDownload)
        {
            HttpResponseMessage response = null;
            string text = null;
            string error = null;
            if (options.ShowLoading)
            {
                Page.ShowLoading();
            }
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, GetUrl(options.Url)) { Content = content };
                if (UseCookies && !Client.DefaultRequestHeaders.Contains("Cookie") && CookieHelper.AppCookieString.IsNotNullAndTrimEmpty())
                {
                    request.Headers.Add("Cookie", CookieHelper.AppCookieString);
                }
                response = await Client.SendAsync(request);
                HandCookies(response, options);

                var mediaType = response.Content.Headers.ContentType?.MediaType ?? string.Empty;
                if (isDownload && response.IsSuccessStatusCode && !mediaType.Contains("json"))
                {
                    options.FileBytes = await response.Content.ReadAsByteArrayAsync();
                }
                else
                {
                    text = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                if (options.ShowLoading)
                {
                    Page.HideLoading();
                }
            }

            if (error != null)
            {
                await Page.Alert(string.Format(TranslateCore.遠端失敗, BaseUrl, options.Url, error));
                return (false, default(T));
            }
            if (text == null)
            {
                return (true, default(T));
            }
            return await ReadReply<T>(options, response, text);
        }

        async Task<(bool, T)> ReadReply<T>(RemoteHttpOptions options, HttpResponseMessage response, string text)
        {
            // Dates stay text in the envelope, so string fields keep their exact value; Data's own
            // reading turns them into dates where T wants one.
            var envelopeSettings = JsonSettingBase.GetSerializerSettings();
            envelopeSettings.DateParseHandling = DateParseHandling.None;
            JsonResponseModel model = null;
            string reason = string.Empty;
            try
            {
                model = JsonConvert.DeserializeObject<JsonResponseModel>(text, envelopeSettings);
            }
            catch (Exception ex)
            {
                reason = ex.Message;
            }

            if (model == null)
            {
                if (!response.IsSuccessStatusCode)
                {
                    await Page.Alert(string.Format(TranslateCore.遠端失敗, BaseUrl, options.Url, (int)response.StatusCode + " " + response.ReasonPhrase));
                }
                else
                {
                    await Page.Alert(string.Format(TranslateCore.遠端失敗無法反序列化, BaseUrl, options.Url, reason, text));
                }
                return (false, default(T));
            }
            if (model.Errors.HasItem())
            {
                await Page.Alert(string.Format(TranslateCore.遠端失敗, BaseUrl, options.Url, string.Join("\r\n", model.Errors)));
                return (false, default(T));
            }
            if (model.Status != "200")
            {
                await Page.OnHttpCustomStatus(model);
                return (false, default(T));
            }

            try
            {
                var data = model.Data == null
                    ? default(T)
                    : JToken.FromObject(model.Data).ToObject<T>(JsonSerializer.Create(JsonSettingBase.GetSerializerSettings()));
                return (true, data);
            }
            catch (Exception ex)
            {
                await Page.Alert(string.Format(TranslateCore.遠端失敗無法反序列化, BaseUrl, options.Url, ex.Message, text));
                return (false, default(T));
            }
        }

        /// <summary>
        /// Hands the app's cookies, updated with those the reply set, to options.SetCookies.
        /// </summary>
        void HandCookies(HttpResponseMessage response, RemoteHttpOptions options)
        {
            IEnumerable<string> setCookies;
            if (!UseCookies || options.SetCookies == null || !response.Headers.TryGetValues("Set-Cookie", out setCookies))
            {
                return;
            }

            var cookies = new Dictionary<string, string>(CookieHelper.AppCookies ?? new Dictionary<string, string>());
            foreach (var setCookie in setCookies)
            {
                var pair = setCookie.Split(';')[0];
                var index = pair.IndexOf('=');
                if (index <= 0)
                {
                    continue;
                }
                var name = pair.Substring(0, index).Trim();
                var value = pair.Substring(index + 1).Trim();
                // An emptied cookie is the server deleting it.
                if (value.Length == 0)
                {
                    cookies.Remove(name);
                }
                else
                {
                    cookies[name] = value;
                }
            }
            options.SetCookies(cookies);
        }

        /// <summary>
        /// Shows the question and returns the answer to send back, or null when the call stops here:
        /// an alert answers "true", confirm and yes/no "1" (yes/no also "0"), a pick the chosen value.
        /// </summary>
        async Task<string> AskUser(UserResponse userResponse)
        {
            var title = userResponse.Title.IsNullOrTrimEmpty() ? null : userResponse.Title;
            switch (userResponse.Code)
            {
                case 0: // alert
                    await Page.Alert(userResponse.Message, title);
                    return true.ToString().ToLower();
                case 1: // confirm
                    return await Page.MsgYesNo(userResponse.Message, null, null, title) ? "1" : null;
                case 2: // pick one
                case 3: // pick one in a dialog
                    var picked = await Page.ShowSelector(new SelectorViewOption
                    {
                        Title = userResponse.Message.IsNullOrTrimEmpty() ? userResponse.Title : userResponse.Message,
                        Options = userResponse.Options,
                        Cancel = TranslateCore.取消,
                        IsHalfPage = userResponse.Code == 2
                    });
                    return picked?.Value;
                case 4: // app needs an upgrade
                    await Page.Alert(userResponse.Message, title);
                    return null;
                case 5: // yes or no
                    return await Page.MsgYesNo(userResponse.Message, TranslateCore.是, TranslateCore.否, title) ? "1" : "0";
                default: // customized: left to the caller
                    return null;
            }
        }
    }
}
