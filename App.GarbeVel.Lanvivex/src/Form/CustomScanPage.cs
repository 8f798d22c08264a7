/*
 * Shows a ZXing scanner under a test-mode header, with the default overlay in the same Grid and a
 * fixed 150-high label below. The text of each scan result is copied into the label on the main
 * thread, and the overlay's flash button toggles the torch. Scanning is turned on in OnAppearing
 * and off in OnDisappearing, so the camera runs only while the page is shown.
 */
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace App.GarbeVel.Lanvivex.Form
{
    /// <summary>
    /// Test page with its own scanner view and default overlay; it scans while shown and writes
    /// each result under the scanner.
    /// </summary>
    public class CustomScanPage : Function.LanvivexBaseContentPage
    {
        private ZXingScannerView Zxing { get; set; }

        public CustomScanPage()
        {
            var label = new Label { HeightRequest = 150 };

            Zxing = new ZXingScannerView
            {
                AutomationId = "zxingScannerView",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            // The result is handed to the main thread before the label is changed, because the UI
            // may only be updated there.
            Zxing.OnScanResult += (result) =>
                Device.BeginInvokeOnMainThread(() =>
                {
                    label.Text = result.Text;
                });

            var overlay = new ZXingDefaultOverlay
            {
                TopText = "Hold your phone up to the barcode",
                BottomText = "Scanning will happen automatically",
                ShowFlashButton = true,
                AutomationId = "zxingDefaultOverlay",
            };
            overlay.FlashButtonClicked += (sender, e) =>
            {
                Zxing.IsTorchOn = !Zxing.IsTorchOn;
            };

            // The Grid's two children share its single cell, so the overlay is drawn on top of the
            // scanner view.
            var mainLayout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Main.測試模式, OnPageBack),
                    new Grid
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        Children = { Zxing, overlay }
                    },
                    label,
                }
            };
            WrapperMainLayout(mainLayout);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Zxing.IsScanning = true;
        }

        protected override void OnDisappearing()
        {
            Zxing.IsScanning = false;
            base.OnDisappearing();
        }
    }
}
