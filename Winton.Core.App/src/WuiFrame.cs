/*
 * Flat frame with no shadow, a white background and a black border, switched to light grey on iOS.
 */
using Xamarin.Forms;
namespace Winton.Core.App
{
    public class WuiFrame:Frame
    {
        public WuiFrame()
        {
            HasShadow = false;
            base.BackgroundColor = Color.White;
            base.BorderColor = Color.Black;
            if(Device.RuntimePlatform=="iOS"){
                base.BorderColor = Color.FromHex("#d5d5d5");
            } 
        }
    }
}
