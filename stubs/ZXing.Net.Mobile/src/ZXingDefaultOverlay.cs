// Stand-in for ZXing.Net.Mobile.Forms' ZXingDefaultOverlay: top and bottom texts and a flash button laid over
// a scanner view.
using System;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingDefaultOverlay : Grid
    {
        readonly Label topText = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.Start };
        readonly Label bottomText = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.End };
        internal readonly Button flash = new Button { Text = "Flash", IsVisible = false, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Start };

        public ZXingDefaultOverlay()
        {
            flash.Clicked += (sender, e) => FlashButtonClicked?.Invoke(flash, e);
            Children.Add(topText);
            Children.Add(bottomText);
            Children.Add(flash);
        }

        public event EventHandler FlashButtonClicked;

        /// <summary>
        /// Unlike the library, where TopText, BottomText and ShowFlashButton are bindable
        /// properties, these are plain properties here, so bindings cannot target them.
        /// </summary>
        public string TopText
        {
            get => topText.Text;
            set => topText.Text = value;
        }

        public string BottomText
        {
            get => bottomText.Text;
            set => bottomText.Text = value;
        }

        public bool ShowFlashButton
        {
            get => flash.IsVisible;
            set => flash.IsVisible = value;
        }
    }
}
