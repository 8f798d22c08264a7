// Stand-in for ZXing.Net.Mobile.Forms' ZXingScannerPage: a page holding a ZXingScannerView and the default
// overlay; it scans while shown.
using System;
using Xamarin.Forms;
using ZXing;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerPage : ContentPage
    {
        internal readonly ZXingScannerView zxing = new ZXingScannerView();
        internal readonly ZXingDefaultOverlay overlay = new ZXingDefaultOverlay();

        /// <summary>
        /// The library's constructor also accepts scanning options and a custom overlay; this stub
        /// always uses the default overlay.
        /// </summary>
        public ZXingScannerPage()
        {
            zxing.OnScanResult += result => OnScanResult?.Invoke(result);
            overlay.FlashButtonClicked += (sender, e) => zxing.IsTorchOn = !zxing.IsTorchOn;
            Content = new Grid { Children = { zxing, overlay } };
        }

        public event Action<Result> OnScanResult;

        public bool IsScanning
        {
            get => zxing.IsScanning;
            set => zxing.IsScanning = value;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            zxing.IsScanning = true;
        }

        protected override void OnDisappearing()
        {
            zxing.IsScanning = false;
            base.OnDisappearing();
        }
    }
}
