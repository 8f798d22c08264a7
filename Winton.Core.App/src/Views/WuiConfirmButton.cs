/*
 * Button preset with a green fill and matching border, white 15-size text, corner radius 4, height
 * 40, and horizontal fill; all values are set in the constructor, so callers can override them
 * afterwards.
 */
using Xamarin.Forms;

namespace Winton.Core.App.Views
{
    public class WuiConfirmButton : Button
    {
        public WuiConfirmButton()
        {
            this.FontSize = 15;
            this.TextColor = Color.White;
            this.BorderWidth = 1;
            this.BorderColor = Color.FromHex("#1ec55b");
            this.BackgroundColor = Color.FromHex("#1ec55b");
            this.CornerRadius = 4;
            this.HeightRequest = 40;
            this.HorizontalOptions = LayoutOptions.FillAndExpand;
        }
    }
}
