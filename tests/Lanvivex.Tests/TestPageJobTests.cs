/*
 * Unlocks the test page by tapping the version line seven times. It then feeds the page's barcode
 * scanner a generated CODE_128 picture and checks that the decoded digits are shown.
 */
using System.IO;
using SkiaSharp;
using Xunit;
using ZXing;

namespace Lanvivex.Tests
{
    public class TestPageJobTests : JobTest
    {
        [Fact]
        public void SevenTapsOnTheVersionUnlockTheTestPageWhoseScannerReadsABarcode()
        {
            LogIn();
            Assert.DoesNotContain("測試模式", Panel());
            for (int i = 0; i < 6; i++)
                Phone.Tap("版本信息");
            Assert.DoesNotContain("測試模式", Phone.Screen);
            // Six taps leave the test mode hidden; the seventh shows its entry.
            Assert.Contains("(label) 測試模式", Phone.Tap("版本信息"));

            Phone.Tap("(label) 測試模式");
            Phone.Tap("ZXingScannerView開啟/關閉");
            var picture = Path.Combine(Phone.DataDirectory, "barcode.png");
            var pixels = new BarcodeWriterPixelData { Format = BarcodeFormat.CODE_128, Options = { Width = 400, Height = 120 } }.Write("4710088412345");
            using (var bitmap = new SKBitmap(new SKImageInfo(pixels.Width, pixels.Height, SKColorType.Bgra8888)))
            {
                // The writer's pixels are copied byte for byte into a Bgra8888 bitmap, then saved
                // as a PNG under the phone's data directory for the photo command.
                System.Runtime.InteropServices.Marshal.Copy(pixels.Pixels, 0, bitmap.GetPixels(), pixels.Pixels.Length);
                using (var file = File.Create(picture))
                    bitmap.Encode(file, SKEncodedImageFormat.Png, 100);
            }
            Assert.Contains("(label) 4710088412345", Phone.Do("photo " + picture));
        }
    }
}
