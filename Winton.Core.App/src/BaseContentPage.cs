/*
 * A base page that screens derive from to get navigation helpers, popup dialogs and HTTP access.
 * The constructor builds a RelativeLayout and a PopupLayout over it, and content passed to
 * WrapperMainLayout goes into that layer so loading overlays, alerts, selectors and pickers can be
 * stacked above it. Dialog methods first find the topmost BaseContentPage through GetCurrentPage
 * and push onto that page's popup layer, so a call made from any page lands on the screen in
 * front. HTTP helpers build a fresh RemoteHttp from server addresses stored in app properties,
 * handing this page and its SetCookie hook to each one.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Linq;
using Winton.Core.App.Views;
using System.Collections.Generic;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core.Base;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace Winton.Core.App
{
    public class BaseContentPage : ContentPage, IPageHelper
    {
        /// <summary>
        /// Overlay stack owned by this page. Dialog methods reach it on another instance through
        /// GetCurrentPage, so a page's layer can be driven by a different page.
        /// </summary>
        PopupLayout popupLayout { get; set; }
        protected RelativeLayout rootRelativeLayout { get; set; }
        public BaseContentPage()
        {
            rootRelativeLayout = new RelativeLayout();
            // PopupLayout takes both the page and the root layout, so rootRelativeLayout must be
            // created first.
            popupLayout = new PopupLayout(this, rootRelativeLayout);
        }

        /// <summary>
        /// Content must pass through here so the popup layer can wrap it; Content set directly is
        /// wrapped only when the first popup opens.
        /// </summary>
        public void WrapperMainLayout(View view)
        {
            popupLayout.CheckIncludePageContent(view);
        }

        /// <summary>
        /// Picks the page that dialogs should appear on, falling back to this page. The top modal
        /// is used only when it is a BaseContentPage; otherwise the navigation stack is checked
        /// instead. For example, if the top of the navigation stack is a MasterDetailPage whose
        /// Detail is a BaseContentPage, that Detail is returned.
        /// </summary>
        public BaseContentPage GetCurrentPage()
        {
            var currentPage = this;
            if (Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.Count > 0 && Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.Last() is BaseContentPage)
            {
                var page = Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.Last();
                if (page is BaseContentPage)
                {
                    currentPage = page as BaseContentPage;
                }
            }
            else
            {
                // Needs at least one page on the navigation stack, since Last throws on an empty
                // sequence.
                var page = Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack.Last();
                if (page is BaseContentPage)
                {
                    currentPage = page as BaseContentPage;
                }
                else if (page is MasterDetailPage)
                {
                    var pag = page as MasterDetailPage;
                    if (pag.Detail != null && pag.Detail is BaseContentPage)
                    {
                        currentPage = pag.Detail as BaseContentPage;
                    }
                }
            }
            return currentPage;
        }
        /// <summary>
        /// The navigation bar is hidden on the page before the push, so the flag is set even when
        /// Navigation is null and nothing is pushed.
        /// </summary>
        public async Task PushModalAsync(Page page)
        {
            NavigationPage.SetHasNavigationBar(page, false);
            if (this.Navigation != null)
            {
                await this.Navigation.PushModalAsync(page);
            }
        }
        public async Task PopModalAsync()
        {
            if (this.Navigation != null)
            {
                await this.Navigation.PopModalAsync();
            }
        }
        public async Task PushAsync(Page page)
        {
            NavigationPage.SetHasNavigationBar(page, false);
            if (this.Navigation != null)
            {
                await this.Navigation.PushAsync(page);
            }
        }

        public async Task PopAsync()
        {
            if (this.Navigation != null)
            {
                await this.Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Removes the page just below the top and needs at least two pages: with stack [A,B,C], B
        /// is removed, leaving [A,C].
        /// </summary>
        public void RemovePriorPage()
        {
            this.Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
        }

        /// <summary>
        /// Removes every page strictly between the root (index 0) and the top. It walks downward so
        /// the indexes of pages not yet visited stay valid: with [A,B,C,D], i=2 removes C, then i=1
        /// removes B, leaving [A,D].
        /// </summary>
        public void RemoveBetweenRootAndCurrentPage()
        {
            for (int i = Navigation.NavigationStack.Count - 2; i > 0; i--)
            {
                this.Navigation.RemovePage(this.Navigation.NavigationStack[i]);
            }
        }

        /// <summary>
        /// When toPage is on top, it is popped through mainPage. Otherwise pages below the top are
        /// removed one by one, walking down, until toPage is found; then toPage is also removed if
        /// toPrior is set, and the top page is popped. With [A,B,C,D] and toPage B: C is removed,
        /// then D is popped, leaving [A,B]; with toPrior, B goes too, leaving [A]. If toPage is
        /// never found, all middle pages are removed and nothing is popped.
        /// </summary>
        public async Task RemoveToPage(IPageHelper mainPage, BaseContentPage toPage, bool toPrior = false)
        {
            if (this.Navigation.NavigationStack[this.Navigation.NavigationStack.Count - 1] == toPage)
            {
                await mainPage.PopAsync();
            }
            else
            {
                for (int i = this.Navigation.NavigationStack.Count - 2; i > 0; i--)
                {
                    if (this.Navigation.NavigationStack[i] == toPage)
                    {
                        if (toPrior && i != 0)
                        {
                            this.Navigation.RemovePage(this.Navigation.NavigationStack[i]);
                        }
                        await mainPage.PopAsync();
                        break;
                    }
                    else
                    {
                        this.Navigation.RemovePage(this.Navigation.NavigationStack[i]);
                    }
                }
            }
        }

        public async Task PopToRootAsync()
        {
            if (this.Navigation != null)
            {
                await this.Navigation.PopToRootAsync();
            }
        }

        #region 需在sub實作
        /// <summary>
        /// The loading view goes onto the current page's layer. HideLoading pops from whichever
        /// page is current when it runs, so the same page should stay on top between the two calls.
        /// </summary>
        public void ShowLoading(string msg = null)
        {
            GetCurrentPage().popupLayout.PushView(new LoadingView(msg), ConstraintHelper.POPUP_LOADING_BACK_COLOR);
        }

        public void HideLoading()
        {
            GetCurrentPage().popupLayout.PopView();
        }

        /// <summary>
        /// The await on the page's Source task does not finish until the page completes it. Only
        /// then is the page popped, which expects the popup to still be on top.
        /// </summary>
        public async Task<T> ShowPopup<T>(WaitResultPage<T> page)
        {
            await PushAsync(page);
            var value = await page.Source.Task;
            await PopAsync();
            return value;
        }

        /// <summary>
        /// Same flow as ShowPopup, but the page is pushed and popped on the modal stack.
        /// </summary>
        public async Task<T> ShowPopupModal<T>(WaitResultPage<T> page)
        {
            await PushModalAsync(page);
            var value = await page.Source.Task;
            await PopModalAsync();
            return value;
        }

        public async Task<bool> Alert(string msg, string title = null)
        {
            return await GetCurrentPage().popupLayout.PushModalAsync<bool>(new AlertView(msg, false), ConstraintHelper.POPUP_BACK_COLOR);
        }

        /// <summary>
        /// Null texts fall back to translated defaults before MsgView is built; the bool comes back
        /// from the view through the popup layer.
        /// </summary>
        public async Task<bool> MsgYesNo(string msg, string yesText = null, string noText = null, string title = null)
        {
            title = title ?? TranslateCore.確認;
            yesText = yesText ?? TranslateCore.確定;
            noText = noText ?? TranslateCore.取消;
            return await GetCurrentPage().popupLayout.PushModalAsync<bool>(new MsgView(title, msg, yesText, noText, false), ConstraintHelper.POPUP_BACK_COLOR);
        }

        public async Task<TextValueModel> ShowSelector(string title, IList<TextValueModel> datas, string cancel = null)
        {
            return await ShowSelector(new SelectorViewOption()
            {
                Title = title,
                Options = datas,
                Cancel = cancel,
            });
        }

        public async Task<TextValueModel> ShowSelector(SelectorViewOption option)
        {
            // A null option or an option without items shows an alert and returns null without
            // opening the selector.
            if (option == null || TypeExtension.IsNoItem(option.Options))
            {
                await Alert(TranslateCore.沒有可選擇資料);
                return null;
            }


            return await GetCurrentPage().popupLayout.PushModalAsync<TextValueModel>(new SelectorView(option), ConstraintHelper.POPUP_BACK_COLOR);
        }

        public async Task<decimal?> PopupDecimalInputer(string title, decimal? number = null, string okText = null, View customTopView = null)
        {
            okText = okText ?? TranslateCore.確認;
            return await GetCurrentPage().popupLayout.PushModalAsync<decimal?>(new NumberView(title, number, okText, customTopView), ConstraintHelper.POPUP_BACK_COLOR);
        }

        /// <summary>
        /// result starts as defaultTime and is replaced only when the confirm callback runs, so
        /// closing without confirming returns defaultTime unchanged.
        /// </summary>
        public async Task<DateTime?> ShowDatePicker(DateTime? defaultTime, string title = null)
        {
            var result = defaultTime;
            var view = new WuiDatePicker(defaultTime);
            await PopupView(new PopupViewOption()
            {
                Title = title == null ? TranslateCore.選擇日期 : title,
                Component = view,
                OnConfirm = async () =>
                {
                    result = view.SelectedDate;
                    return true;
                }
            });

            return result;
        }

        public async Task<(DateTime?, DateTime?)> ShowDateRangePicker(DateTime? default1, DateTime? default2, string title = null)
        {
            // The view is given this page, while the popup is pushed onto the current page's
            // layer.
            return await GetCurrentPage().popupLayout.PushModalAsync<(DateTime?, DateTime?)>(new DateRangePickerView(this, title, default1, default2), ConstraintHelper.POPUP_BACK_COLOR);
        }

        public async Task<bool> PopupView(PopupViewOption option)
        {
            return await GetCurrentPage().popupLayout.PushModalAsync<bool>(new PopupView(option), ConstraintHelper.POPUP_BACK_COLOR);
        }

        public async Task<bool> PopupImageView(PopupImageViewOption option)
        {
            return await GetCurrentPage().popupLayout.PushModalAsync<bool>(new PopupImageView(option), ConstraintHelper.POPUP_BACK_COLOR);
        }

        /// <summary>
        /// HalfPageView receives the factory and supplies the Func&lt;bool&gt; argument the factory
        /// is called with.
        /// </summary>
        public async Task<bool> PopupHalfPageView(Func<Func<bool>, View> createView)
        {
            return await GetCurrentPage().popupLayout.PushModalAsync<bool>(new HalfPageView(createView), ConstraintHelper.POPUP_BACK_COLOR);
        }

        public async Task<TextValueModel> ShowHalfPageSelector(string title, List<TextValueModel> datas, string cancel = null)
        {
            // An empty list shows an alert and returns null instead of opening the selector.
            if (datas.Count == 0)
            {
                await Alert(TranslateCore.沒有可選擇資料);
                return null;
            }
            return await GetCurrentPage().popupLayout.PushModalAsync<TextValueModel>(new SelectorView(title, datas, cancel, true), ConstraintHelper.POPUP_BACK_COLOR);
        }

        public async Task<bool> DownloadFile(string url, string filename, string msg = null)
        {
            if (msg.IsNullOrDefaultValue())
            {
                msg = TranslateCore.下載檔案中;
            }
            // DownloadView resolves to a message string: empty or whitespace counts as success.
            // Any other text is shown in an alert and the method returns false.
            var retMsg = await GetCurrentPage().popupLayout.PushModalAsync<string>(new DownloadView(url, filename, msg), ConstraintHelper.POPUP_BACK_COLOR);
            if (retMsg.IsNullOrTrimEmpty())
            {
                return true;
            }
            else
            {
                await Alert(retMsg);
                return false;
            }
        }

        /// <summary>
        /// Downloads through the file-center server and reads FileBytes back from the same options
        /// object after the call. The bytes are written through the platform ICommonLib service
        /// only when the call returns true and FileBytes is set; otherwise the method returns
        /// false.
        /// </summary>
        public async Task<bool> DownloadFileCenterFile(string url, string filename)
        {
            var options = new RemoteHttpOptions
            {
                Url = url,
                SetCookies = SetCookie
            };
            var result = await GetFileCenterHttp().DownloadFileAsync<bool>(options);
            if (result && options.FileBytes != null)
            {
                DependencyService.Get<ICommonLib>().WriteAllBytes(filename, options.FileBytes);
            }
            else
            {
                return false;
            }

            return true;
        }

        public async Task ShowComboSelector(ComboSelectorOption option, Func<string, string> onConfirmed)
        {
            // Replaces any existing OnConfirmed so that confirming starts popping the selector
            // page first. PopAsync is not awaited, so onConfirmed runs and returns its string
            // while the pop may still be in progress.
            option.OnConfirmed = selected =>
            {
                PopAsync();
                return onConfirmed(selected);
            };
            await PushAsync(new ComboSelectorView(option));
        }
        #endregion

        /// <summary>
        /// Reads the "Server" app property on each get, returning an empty string when the stored
        /// value is null or default; the setter writes straight back to that property.
        /// </summary>
        public string Server
        {
            get
            {
                var server = AppPropertiesHelper.GetValue<string>("Server");
                if (!server.IsNullOrDefaultValue())
                {
                    return server;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                AppPropertiesHelper.SetValue("Server", value);
            }
        }

        /// <summary>
        /// Same pattern as Server, backed by the "FileCenterUrl" property.
        /// </summary>
        public string FileCenterServer
        {
            get
            {
                var server = AppPropertiesHelper.GetValue<string>("FileCenterUrl");
                if (!server.IsNullOrDefaultValue())
                {
                    return server;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                AppPropertiesHelper.SetValue("FileCenterUrl", value);
            }
        }

        /// <summary>
        /// Subclasses override this to supply the default site passed to every RemoteHttp this page
        /// builds; the base returns an empty string.
        /// </summary>
        protected virtual string GetHttpDefaultSite() { return ""; }
        /// <summary>
        /// A new RemoteHttp is built per call and Server is read each time, so a changed server
        /// address applies to the next request.
        /// </summary>
        public virtual RemoteHttp GetHttp(bool useCookies = true)
        {
            return new RemoteHttp(this, Server, GetHttpDefaultSite(), useCookies);
        }

        /// <summary>
        /// File-center requests always use cookies, regardless of the useCookies choice on GetHttp.
        /// </summary>
        public virtual RemoteHttp GetFileCenterHttp()
        {
            return new RemoteHttp(this, FileCenterServer, GetHttpDefaultSite(), true);
        }

        /// <summary>
        /// 當使用 asp.net core api 時請使用這個
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="showLoading"></param>
        /// <param name="useCookies"></param>
        /// <returns>PostAsyncResult.Success 為真代表打api成功，可是不代表返回一定是正確的，返回有可能是參數有誤。 </returns>
        public async Task<(PostAsyncResult, T)> Post<T>(string url, IUserResponsed data, bool showLoading = true, bool useCookies = true) where T : IUserResponse
        {
            // Uses the typed options for IUserResponse results and passes SetCookie as the
            // callback, so an override receives any cookies the request reports.
            return await GetHttp(useCookies).PostAsync<T>(new RemoteHttpOptions<T>
            {
                Url = url,
                Param = data,
                ShowLoading = showLoading,
                SetCookies = SetCookie
            });
        }

        public async Task<(bool, T)> Post<T>(string url, object data, bool showLoading = true, bool useCookies = true)
        {
            // Untyped variant for any result type; the first tuple item is the bool success flag
            // from PostAsync.
            return await GetHttp(useCookies).PostAsync<T>(new RemoteHttpOptions
            {
                Url = url,
                Param = data,
                ShowLoading = showLoading,
                SetCookies = SetCookie
            });
        }

        public async Task<(bool, BillUploadImageModel)> UploadImage(byte[] content, string fileName, bool showLoading = true)
        {
            // The upload URL is read from the "UploadImageUrl" app property on each call and sent
            // through the file-center server.
            return await GetFileCenterHttp().UploadFileAsync<Winton.Apos.Service.Pcl.Function.BillUploadImageModel>(new RemoteHttpOptions()
            {
                Url = AppPropertiesHelper.GetValue<string>("UploadImageUrl"),
                FileBytes = content,
                FileName = fileName,
                ShowLoading = showLoading,
                SetCookies = SetCookie
            });
        }

        /// <summary>
        /// Empty hook that every request here receives as SetCookies; derived pages override it to
        /// keep cookies.
        /// </summary>
        public virtual void SetCookie(Dictionary<string, string> cookies)
        {

        }

        /// <summary>
        /// Base version only shows a fixed alert; derived pages override it to handle custom
        /// statuses in the response model.
        /// </summary>
        public virtual async Task OnHttpCustomStatus(JsonResponseModel model)
        {
            await Alert("need implenment OnHttpCustomStatus!!");
        }
    }
}
