/*
 * A radio-style toggle drawn as a 24 by 24 image that switches between a checked and an unchecked
 * picture when its checked state changes.
 */
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class RadioButton : ToggleView
    {
        private const string CHECKED_IMAGE = "ic_radio_button_checked_black_24dp.png";
        private const string UNCHECKED_IMAGE = "ic_radio_button_unchecked_black_24dp.png";

        private Image image;

        public RadioButton()
        {
            // Source follows Checked at construction time; later changes arrive through
            // OnCheckedChanged.
            this.image = new Image()
            {
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 24d,
                HeightRequest = 24d,
                Source = ImageSource.FromFile(Checked ? CHECKED_IMAGE : UNCHECKED_IMAGE)
            };
            this.Content = this.image;
        }

        public int Id { get; set; }

        /// <summary>
        /// Fades to half opacity over 125 ms, swaps the picture, then fades back in over 250 ms.
        /// </summary>
        protected override async void OnCheckedChanged(bool check){
            base.OnCheckedChanged(check);
            await this.image.FadeTo(0.5, 125);
            this.image.Source = ImageSource.FromFile(check ? CHECKED_IMAGE : UNCHECKED_IMAGE);
            await this.image.FadeTo(1, 250);
        }
    }
}
