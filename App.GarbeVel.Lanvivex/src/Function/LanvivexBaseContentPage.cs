using App.GarbeVel.Lanvivex.Function;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function
{
    /// <summary>
    /// Base page for the app's screens; every HTTP client it hands out carries the app identity
    /// headers, and custom status replies are routed to upgrade or login.
    /// </summary>
    public class LanvivexBaseContentPage : WaitResultPage<bool>, ILanvivexPageHelper
    {
        public LanvivexBaseContentPage() : base()
        {
            this.BackgroundColor = ViewHelper.GetBackGroudColor();
        }

        /// <summary>
        /// Set once Render has built the page's content.
        /// </summary>
        public bool IsRendered { get; set; }

        /// <summary>
        /// Builds the page's content before it is shown; pages override it to lay out their views,
        /// and the base has nothing to build.
        /// </summary>
        public virtual async Task<bool> Render()
        {
            return true;
        }

        /// <summary>
        /// Shows the busy indicator while the page hands over to another; it stops when a page
        /// appears.
        /// </summary>
        public void StartLoader()
        {
            IsBusy = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            IsBusy = false;
        }

        /// <summary>
        /// Style of a white block on the bill pages, set apart from the next one by a gap.
        /// </summary>
        protected void StyleBlock(StackLayout block)
        {
            block.BackgroundColor = Color.White;
            block.Margin = new Thickness(0, 0, 0, 10);
        }

        /// <summary>
        /// An empty default site means request paths are used as given rather than prefixed with a
        /// page-specific site.
        /// </summary>
        protected override string GetHttpDefaultSite()
        {
            return "";
        }

        public override RemoteHttp GetHttp(bool useCookies = true)
        {
            var http = base.GetHttp(useCookies);
            // Headers are added to DefaultRequestHeaders, so they go out on every request made
            // through this client.
            AddHttpHeaders(http);

            return http;
        }

        public override RemoteHttp GetFileCenterHttp()
        {
            var http = base.GetFileCenterHttp();
            AddHttpHeaders(http);
            // The file center client gets the app cookies as a raw header, on top of the shared
            // headers.
            http.Client.DefaultRequestHeaders.Add("Cookie", Winton.Core.App.CookieHelper.AppCookieString);

            return http;
        }

        /// <summary>
        /// Add on DefaultRequestHeaders throws if a header name is added twice, so call this once
        /// per client.
        /// </summary>
        private void AddHttpHeaders(RemoteHttp http)
        {
            http.Client.DefaultRequestHeaders.Add("apptoken", LanvivexAppProperties.AppToken);
            http.Client.DefaultRequestHeaders.Add("appversion", LanvivexAppProperties.AppVersion);
            http.Client.DefaultRequestHeaders.Add("appplatform", AppHelper.AppPlatform);
            http.Client.DefaultRequestHeaders.Add("newapp", "1");
            http.Client.DefaultRequestHeaders.Add("wenapp", "1");
            http.Client.DefaultRequestHeaders.Add("storeapp", "1");
            http.Client.DefaultRequestHeaders.Add("appcustid", LanvivexAppProperties.CustId);
        }

        public override void SetCookie(Dictionary<string, string> cookies)
        {
            // Cookies are stored app-wide rather than per page, so every page's later requests see
            // them.
            Winton.Core.App.CookieHelper.AppCookies = cookies;
        }

        public async override Task OnHttpCustomStatus(JsonResponseModel model)
        {
            // A reply with no custom status needs no handling.
            if (model.Status == null)
            {
                return;
            }

            // Only 426 is handled here; any other status falls through with nothing done.
            if (model.Status == "426")
            {
                //需要更新或已到期
                var loginRes = JsonConvert.DeserializeObject<TokenLoginResult>(model.Data.ToString());

                // An upgrade reply with an empty AppUrl is ignored, leaving the user on the
                // current page.
                if (loginRes.Status == TokenLoginResult.ResponseStatus.AppNeedUpgrade)
                {
                    //需要更新
                    if (loginRes.AppUrl.IsNotNullAndTrimEmpty())
                    {
                        ((App)Application.Current).ViewModel.GotoSelfUpdate(loginRes.Message, loginRes.AppUrl);
                    }
                }
                else
                {
                    //使用者過期,導回登入頁
                    ((App)Application.Current).ViewModel.GotoLogin(loginRes.Message);
                }
            }
        }

        public async void OnPageBack(object sender, EventArgs e)
        {
            await this.PopAsync();
        }
    }
}
