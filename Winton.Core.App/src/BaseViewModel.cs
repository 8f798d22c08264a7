using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Winton.Core.Base ;
using Winton.Apos.Service.Pcl;
using Winton.Lanvivex.Service.Pcl;
using System.ComponentModel;
using Xamarin.Forms;
namespace Winton.Core.App
{


    /// <summary>
    /// ViewModel Base
    /// </summary>
    /// <typeparam name="T">No translate</typeparam>
    public class BaseViewModel<T> : INotifyPropertyChanged where T : IPageHelper
    {
        private string title;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知屬性變更
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        public void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // Without subscribers (no binding attached yet) there is nothing to notify.
            if (PropertyChanged == null)
                return;

            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Every forwarding method below calls through this. A null page fails only at the first
        /// forwarded call, not in the constructor.
        /// </summary>
        protected T page { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Winton.Core.App.BaseViewModel`1"/> class.
        /// </summary>
        /// <param name="pageRef">Page reference.</param>
        /// <summary>
        /// 建構式
        /// </summary>
        public BaseViewModel(T pageRef)
        {
            // Stored as given, with no null check.
            this.page = pageRef;
        }

        /// <summary>
        /// Render this instance.
        /// </summary>
        /// <summary>
        /// Render
        /// </summary>
        public virtual async Task<bool> Render()
        {
            // Default has nothing to load and reports success. Subclasses override it to fill
            // their data.
            return true;
        }

        /// <summary>
        /// 標題
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
                // The name is passed as a literal, so renaming the property means changing this
                // string too, or bindings stop updating.
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Pushs the model. Once this is finished, current page will still lives in navigation stack, but not shown.
        /// </summary>
        /// <param name="targetPage">指定物件實體</param>
        /// <exception cref="Xamarin.Forms.NavigationFailedException"></exception>
        /// <return>No translate</return>
        /// <summary>
        /// 推出子頁面(覆蓋於所有原有上層頁面之上)
        /// </summary>
        public async Task PushModalAsync(Page targetPage)
        {
            // Forwards only, adding no behaviour of its own. PopModalAsync is the matching way
            // back.
            await page.PushModalAsync(targetPage);
        }

        /// <summary>
        /// Pops the model. Show the previous page in navigation stack.
        /// Make sure you had called PushModalAsync API before calling this
        /// </summary>
        /// <return>No translate</return>
        /// <summary>
        /// 主動返回 (叫用PushModalAsync 推出的頁面)
        /// </summary>
        public async Task PopModalAsync()
        {
            await page.PopModalAsync();
        }

        /// <summary>
        /// Pushs the async. Once this is finished, current page will still lives in navigation stack, but not shown.
        /// </summary>
        /// <param name="targetPage">指定物件實體</param>
        /// <summary>
        /// 推出子頁面
        /// </summary>
        public async Task PushAsync(Page targetPage)
        {
            await page.PushAsync(targetPage);
        }

        /// <summary>
        /// Pops the async. Show the previous page in navigation stack.
        /// </summary>
        /// <summary>
        /// 主動返回 (叫用 Push 推出的頁面)
        /// </summary>
        public async Task PopAsync()
        {
            await page.PopAsync();
        }

        /// <summary>
        /// Popups the decimal inputer.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="defaultValue">Default value.</param>
        /// <param name="okText">No translate</param>
        /// <summary>
        /// 彈出對話方塊讓使用者輸入數數字
        /// 會隱藏鍵盤
        /// </summary>
        /// <returns>The decimal inputer.</returns>
        public async Task<decimal?> PopupDecimalInputer(string title, decimal? defaultValue = 0, string okText = null, View customTopView = null)
        {
            // defaultValue defaults to 0, not null. Pass null explicitly to open with no preset
            // value.
            return await page.PopupDecimalInputer(title, defaultValue, okText, customTopView);
        }

        /// <summary>
        /// Shows the loading.
        /// </summary>
        /// <param name="msg">訊息(null表使用「TranslateCore.處理中」)</param>
        /// <summary>
        /// Shows the loading.
        /// </summary>
        public void ShowLoading(string msg = null)
        {
            page.ShowLoading(msg);
        }

        /// <summary>
        /// Hides the loading.
        /// </summary>
        /// <summary>
        /// Hides the loading.
        /// </summary>
        public void HideLoading()
        {
            page.HideLoading();
        }

        /// <summary>
        /// Shows the popup.
        /// </summary>
        /// <param name="targetPage">Target page.</param>
        /// <typeparam name="TA">必須 .</typeparam>
        /// <return>No translate</return>
        /// <summary>
        /// Shows the popup.
        /// </summary>
        public async Task<TA> ShowPopup<TA>(WaitResultPage<TA> targetPage)
        {
            return await page.ShowPopup(targetPage);
        }


        /// <summary>
        /// Shows the popup.
        /// </summary>
        /// <summary>
        /// Shows the popup.
        /// </summary>
        public async Task<TA> ShowPopupModal<TA>(WaitResultPage<TA> targetPage)
        {
            // Same result type as ShowPopup; only the page method it forwards to differs.
            return await page.ShowPopupModal(targetPage);
        }


        /// <summary>
        /// Alerts the failed.
        /// </summary>
        /// <param name="msg">訊息</param>
        /// <return>No translate</return>
        /// <summary>
        /// 彈出訊息
        /// </summary>
        public async Task<bool> Alert(string msg, string title = null)
        {
            return await page.Alert(msg, title);
        }

        /// <summary>
        /// Messages the yes no.
        /// </summary>
        /// <param name="msg">訊息</param>
        /// <param name="yesText">確認文字，如果為null則為「確認」</param>
        /// <param name="noText">取消文字，如果為null則為「取消」</param>
        /// <return>No translate</return>
        /// <summary>
        /// 是或否對話方塊
        /// </summary>
        public async Task<bool> MsgYesNo(string msg, string yesText = null, string noText = null, string title = null)
        {
            return await page.MsgYesNo(msg, yesText, noText, title);
        }

        /// <summary>
        /// Shows the selector.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="datas">Datas.</param>
        /// <param name="cancel">No translate</param>
        /// <summary>
        /// Shows the selector.
        /// </summary>
        public async Task<TextValueModel> ShowSelector(string title, System.Collections.Generic.IList<TextValueModel> datas, string cancel = null)
        {
            // The selector resolves to a TextValueModel, or to whatever the page returns when
            // cancel is chosen.
            return await page.ShowSelector(title, datas, cancel);
        }

        /// <summary>
        /// Shows the selector.
        /// </summary>
        /// <param name="option">Option.</param>
        /// <summary>
        /// Shows the selector.
        /// </summary>
        public async Task<TextValueModel> ShowSelector(SelectorViewOption option)
        {
            return await page.ShowSelector(option);
        }

        /// <summary>
        /// Popups the view.
        /// </summary>
        /// <summary>
        /// for Custom View
        /// </summary>
        /// <returns>The view.</returns>
        /// <param name="option">Option.</param>
        public async Task<bool> PopupView(PopupViewOption option)
        {
            return await page.PopupView(option);
        }

        /// <summary>
        /// Gets the http.
        /// </summary>
        /// <param name="useCookies">是否使用 Cookies</param>
        /// <return>No translate</return>
        /// <summary>
        /// 取得 Http 物件
        /// http.Dispose();必須在 finally 中執行釋放連線資源
        /// </summary>
        public RemoteHttp GetHttp(bool useCookies = true)
        {
            // The returned RemoteHttp belongs to the caller, who must dispose it.
            return page.GetHttp(useCookies);
        }

        /// <summary>
        /// Post the specified url and data.
        /// </summary>
        /// <param name="url">URL.</param>
        /// <param name="data">Data.</param>
        /// <param name="showLoading">If set to <c>true</c> show loading.</param>
        /// <param name="useCookies">If set to <c>true</c> use cookies.</param>
        /// <typeparam name="TA">URL is required.</typeparam>
        /// <return>No translate</return>
        /// <summary>
        /// Post
        /// </summary>
        public async Task<(PostAsyncResult, TA)> Post<TA>(string url, IUserResponsed data, bool showLoading = true, bool useCookies = true) where TA : IUserResponse
        {
            // When data is statically an IUserResponsed and TA is an IUserResponse, this overload
            // binds instead of the object one. The first element is then a PostAsyncResult rather
            // than a bool.
            return await page.Post<TA>(url, data, showLoading, useCookies);
        }


        /// <summary>
        /// Post the specified url and data.
        /// </summary>
        /// <param name="url">URL.</param>
        /// <param name="data">Data.</param>
        /// <param name="showLoading">If set to <c>true</c> show loading.</param>
        /// <param name="useCookies">If set to <c>true</c> use cookies.</param>
        /// <typeparam name="TA">URL is required.</typeparam>
        /// <return>No translate</return>
        /// <summary>
        /// Post
        /// </summary>
        public async Task<(bool, TA)> Post<TA>(string url, object data, bool showLoading = true, bool useCookies = true)
        {
            // Used for any other data type. Here success is reported only as a bool.
            return await page.Post<TA>(url, data, showLoading, useCookies);
        }
    }
}
