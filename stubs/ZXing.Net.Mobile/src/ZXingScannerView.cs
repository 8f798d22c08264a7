// Stand-in for ZXing.Net.Mobile.Forms' ZXingScannerView (no registry serves that package). There is no camera:
// the phone calls ZXingScannerView.DeliverPicture(path) on the UI thread when its camera delivers a picture;
// every scanner view on the shown page that is visible and IsScanning decodes it with ZXing.Net and raises OnScanResult.
using System;
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;
using Xamarin.Forms;
using ZXing;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public event Action<Result> OnScanResult;

        public bool IsScanning { get; set; }

        public bool IsTorchOn { get; set; }

        /// <summary>Hands a picture file to the scanner views now scanning; true when one of them read a barcode in it.</summary>
        public static bool DeliverPicture(string path)
        {
            var views = new List<ZXingScannerView>();
            Collect(ShownPage(), views);
            if (views.Count == 0)
                return false;

            var result = Decode(path);
            if (result == null)
                return false;

            foreach (var view in views)
                view.OnScanResult?.Invoke(result);
            return true;
        }

        internal static Result Decode(string path)
        {
            using (var codec = SKCodec.Create(path))
            {
                if (codec == null)
                    return null;
                var info = new SKImageInfo(codec.Info.Width, codec.Info.Height, SKColorType.Bgra8888, SKAlphaType.Unpremul);
                using (var bitmap = SKBitmap.Decode(codec, info))
                {
                    if (bitmap == null)
                        return null;
                    // A single still picture stands for many preview frames, so the reader tries harder and turns it.
                    var reader = new BarcodeReaderGeneric { AutoRotate = true };
                    reader.Options.TryHarder = true;
                    return reader.Decode(new RGBLuminanceSource(bitmap.Bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32));
                }
            }
        }

        // The page the screen shows: top modal page, else the main page, down through its containers.
        static Page ShownPage()
        {
            var main = Application.Current?.MainPage;
            var page = main?.Navigation.ModalStack.LastOrDefault() ?? main;
            while (true)
            {
                if (page is NavigationPage navigation)
                    page = navigation.CurrentPage;
                else if (page is FlyoutPage flyout)
                    page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                else if (page is TabbedPage tabbed)
                    page = tabbed.CurrentPage;
                else
                    return page;
            }
        }

        static void Collect(Element element, List<ZXingScannerView> views)
        {
            if (element == null || (element is VisualElement visual && !visual.IsVisible))
                return;
            if (element is ZXingScannerView view && view.IsScanning)
                views.Add(view);
            foreach (var child in ((IElementController)element).LogicalChildren)
                Collect(child, views);
        }
    }
}
