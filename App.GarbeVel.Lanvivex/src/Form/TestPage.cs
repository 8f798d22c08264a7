/*
 * A test screen that stacks a header row with ZXing barcode scanning demos inside MainLayout. Each
 * helper builds its own button and result label and appends them to MainLayout.Children, so a
 * helper can only run once MainLayout has been assigned. The constructor wires up only the inline
 * ZXingScannerView demo. In each demo, scan results are posted back with
 * Device.BeginInvokeOnMainThread before they touch a label.
 */
using Winton.Core.App;
using Xamarin.Forms;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace App.GarbeVel.Lanvivex.Form
{
    public class TestPage : Function.LanvivexBaseContentPage
    {
        /// <summary>
        /// Shared container for the header and for every control the test helpers add; it stays
        /// null until the constructor assigns it.
        /// </summary>
        private StackLayout MainLayout { get; set; }

        public TestPage()
        {
            MainLayout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                        ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Main.測試模式 , OnPageBack),
                }
            };

            // Must come after MainLayout is built, because the helper adds its button, scanner
            // grid and label to MainLayout.Children.
            ZXingScannerViewTest2();
            WrapperMainLayout(MainLayout);
        }

        private void MobileBarcodeScannerTest()
        {
            var label = new Label();

            var btn = new Button { Text = "MobileBarcodeScanner" };

            btn.Clicked += btn.SingleTapped(async (s, e) =>
            {
                var scanner = new MobileBarcodeScanner();

                scanner.FlashButtonText = "Flash";
                scanner.CancelButtonText = "Cancel";
                scanner.BottomText = "BottomText";
                scanner.TopText = "TopText";
                scanner.CameraUnsupportedMessage = "CameraUnsupportedMessage";

                // The ContinueWith callback is not tied to the UI thread, so the label update is
                // marshalled back to it. A null result leaves the label text unchanged.
                await scanner.Scan().ContinueWith(t =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (t.Result != null)
                        {
                            label.Text = t.Result.Text;
                        }

                    });
                });
            });

            MainLayout.Children.Add(btn);
            MainLayout.Children.Add(label);
        }

        private void ZXingScannerPageTest()
        {
            var label = new Label();
            // One scanner page is created per helper call and reused on every button press,
            // together with its handler.
            var scanPage = new ZXingScannerPage();

            scanPage.OnScanResult += (result) =>
            {
                // Stops scanning at the first result before popping the page, and the label is
                // updated only after PopAsync completes.
                scanPage.IsScanning = false;

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await PopAsync();
                    label.Text = result.Text;
                });
            };

            var btn = new Button { Text = "ZXingScannerPage" };

            btn.Clicked += btn.SingleTapped(async (s, e) =>
            {
                await PushAsync(scanPage);
                // The label is cleared only after PushAsync has completed, so the previous result
                // stays visible until then.
                label.Text = "";
            });

            MainLayout.Children.Add(btn);
            MainLayout.Children.Add(label);
        }

        private void ZXingScannerViewTest()
        {
            var btn = new Button { Text = "ZXingScannerView 跳新畫面" };

            btn.Clicked += btn.SingleTapped(async (s, e) =>
            {
                await PushAsync(new CustomScanPage());
            });

            MainLayout.Children.Add(btn);
        }

        private void ZXingScannerViewTest2()
        {
            var label = new Label
            {
                IsVisible = false,
                HeightRequest = 150,
            };

            // Scanning is switched on from the start, even though its grid begins hidden.
            var zxing = new ZXingScannerView
            {
                AutomationId = "zxingScannerView",
                IsScanning = true,
            };

            // Each decoded result overwrites the label text and calls Vibrate(300) on the main
            // thread.
            zxing.OnScanResult += (result) =>
                Device.BeginInvokeOnMainThread(() =>
                {
                    label.Text = result.Text;

                    DependencyService.Get<ICommonLib>().Vibrate(300);
                });

            var overlay = new ZXingDefaultOverlay
            {
                TopText = "Hold your phone up to the barcode",
                BottomText = "Scanning will happen automatically",
                ShowFlashButton = true,
                AutomationId = "zxingDefaultOverlay",
            };

            // Each press of the overlay's flash button flips the torch state.
            overlay.FlashButtonClicked += (sender, e) =>
            {
                zxing.IsTorchOn = !zxing.IsTorchOn;
            };

            var grid = new Grid
            {
                IsVisible = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                    {
                        zxing,
                        overlay
                    }
            };

            var btn = new Button { Text = "ZXingScannerView開啟/關閉" };

            btn.Clicked += (s, e) =>
            {
                // Both controls take the negation of the grid's current visibility. Starting from
                // hidden, the first tap shows the scanner and label, and the second hides both.
                // The label is cleared on every toggle.
                grid.IsVisible = label.IsVisible = !grid.IsVisible;
                label.Text = "";
            };

            MainLayout.Children.Add(btn);
            MainLayout.Children.Add(grid);
            MainLayout.Children.Add(label);
        }
    }
}
