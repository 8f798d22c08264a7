// Stand-in for ZXing.Net.Mobile's MobileBarcodeScanner: Scan() shows a scanner page modally and yields the
// first barcode read there, or null when the user goes back without one.
using System.Threading.Tasks;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public string TopText { get; set; }
        public string BottomText { get; set; }
        public string FlashButtonText { get; set; }
        public string CancelButtonText { get; set; }
        public string CameraUnsupportedMessage { get; set; }

        public async Task<Result> Scan()
        {
            var done = new TaskCompletionSource<Result>();
            var page = new ZXingScannerPage();
            page.overlay.TopText = TopText;
            page.overlay.BottomText = BottomText;
            page.overlay.flash.Text = FlashButtonText ?? page.overlay.flash.Text;
            page.overlay.ShowFlashButton = true;
            page.Disappearing += (s, e) => done.TrySetResult(null);
            page.OnScanResult += result =>
            {
                page.IsScanning = false;
                done.TrySetResult(result);
                Device.BeginInvokeOnMainThread(async () => await page.Navigation.PopModalAsync());
            };
            await Application.Current.MainPage.Navigation.PushModalAsync(page);
            return await done.Task;
        }
    }
}
