/*
 * Declares the page-level services that shared screens await: modal and stack navigation, removal
 * of pages from the stack, popups and pickers whose result arrives as a task value, loading
 * indicators, alerts, file downloads, HTTP posts and image upload. It also defines the contract
 * for views that deliver a value through a TaskCompletionSource, two language code constants, and
 * the camera provider interface. Every member here is a contract only, so the behaviour callers
 * see comes from whichever implementation is registered.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core.Base;

namespace Winton.Core.App
{
    public interface IPageHelper
    {
        BaseContentPage GetCurrentPage();

        Task PushModalAsync(Xamarin.Forms.Page page);
        Task PopModalAsync();

        Task PushAsync(Xamarin.Forms.Page page);
        Task PopAsync();

        void RemovePriorPage();
        void RemoveBetweenRootAndCurrentPage();
        Task RemoveToPage(IPageHelper mainPage, BaseContentPage page, bool toPrior = false);

        Task PopToRootAsync();

        Task<T> ShowPopup<T>(WaitResultPage<T> page);

        Task<T> ShowPopupModal<T>(WaitResultPage<T> page);

        void ShowLoading(string msg = null);
        void HideLoading();

        Task<bool> Alert(string msg, string title = null);

        Task<bool> MsgYesNo(string msg, string yesText = null, string noText = null, string title = null);

        Task<TextValueModel> ShowSelector(string title, IList<TextValueModel> datas, string cancel = null);
        Task<TextValueModel> ShowSelector(SelectorViewOption option);

        Task<decimal?> PopupDecimalInputer(string title, decimal? number = null, string okText = null, Xamarin.Forms.View customTopView = null);

        Task<DateTime?> ShowDatePicker(DateTime? defaultTime, string title = null);

        Task<(DateTime? Date1, DateTime? Date2)> ShowDateRangePicker(DateTime? default1, DateTime? default2, string title = null);

        Task<bool> PopupView(PopupViewOption page);

        Task<bool> PopupImageView(PopupImageViewOption page);

        Task<bool> PopupHalfPageView(Func<Func<bool>, Xamarin.Forms.View> createView);

        Task<TextValueModel> ShowHalfPageSelector(string title, List<TextValueModel> datas, string cancel = null);

        Task<bool> DownloadFile(string url, string filename, string msg = null);
        Task<bool> DownloadFileCenterFile(string url, string filename);

        RemoteHttp GetHttp(bool useCookies = true);

        /// <summary>
        /// The two Post overloads have different contracts: the first needs a payload implementing
        /// IUserResponsed and a response type implementing IUserResponse, and reports a
        /// PostAsyncResult; the second takes any object and reports only a success flag next to the
        /// data.
        /// </summary>
        Task<(PostAsyncResult postResult, T data)> Post<T>(string url, IUserResponsed data, bool showLoading, bool useCookies) where T : IUserResponse;
        Task<(bool ok, T data)> Post<T>(string url, object data, bool showLoading, bool useCookies);

        Task<(bool ok, BillUploadImageModel data)> UploadImage(byte[] content, string fileName, bool showLoading = true);

        Task OnHttpCustomStatus(JsonResponseModel model);
    }

    /// <summary>
    /// A view that delivers a value asynchronously: whoever awaits Source.Task resumes only after
    /// something completes Source with a result, an exception or a cancellation, and SetContainer
    /// hands the view a ContentView container.
    /// </summary>
    public interface IWaitResultView<T>
    {
        Xamarin.Forms.View View { get; set; }
        void SetContainer(Xamarin.Forms.ContentView Container);
        System.Threading.Tasks.TaskCompletionSource<T> Source { get; set; }
    }

    /// <summary>
    /// Holds two language-region code strings as constants.
    /// </summary>
    public static class LocalizeType
    {
        public const string 繁體中文 = "ZH-TW";
        public const string 簡體中文 = "ZH-CN";
    }
}

namespace Winton.Core.App.Service
{
    public interface ICameraProvider
    {
        Task<CameraResult> TakePictureAsync();

        Task<CameraResult> PickImageAsync();

        Task<byte[]> GetBitmap(Xamarin.Forms.ImageSource filePath);
    }
}
