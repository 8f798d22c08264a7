/*
 * Holds an image's file name and URL as two settable strings.
 */
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class ImageData
    {
        public string FileName { get; set; }
        public string Url { get; set; }
    }
}
