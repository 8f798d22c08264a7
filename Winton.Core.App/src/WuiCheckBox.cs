/*
 * Checkbox built on ToggleView that shows one of two image files depending on Checked and briefly
 * fades the image whenever the value changes.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class WuiCheckBox : ToggleView
    {
        public Image image;

        public WuiCheckBox(string checkedImage = "wcheckbox_checked.png", string uncheckedImage = "wcheckbox_unchecked.png")
        {
            image = new Image();
            image.VerticalOptions = LayoutOptions.Center;
            image.WidthRequest = 24;
            image.HeightRequest = 24;
            image.BindingContext = this;
            // One-way binding to this control's own Checked; CheckedImageConverter maps true to
            // the checked file and false to the unchecked one.
            image.SetBinding(Image.SourceProperty, "Checked", BindingMode.OneWay, new CheckedImageConverter(checkedImage, uncheckedImage));
            base.Content = image;
        }

        public class CheckedImageConverter : IValueConverter
        {
            string _checkedImage;
            string _uncheckedImage;

            public CheckedImageConverter(string checkedImage = "wcheckbox_checked.png", string uncheckedImage = "wcheckbox_unchecked.png")
            {
                _checkedImage = checkedImage;
                _uncheckedImage = uncheckedImage;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // value is cast to bool, so a null or non-bool binding value throws here.
                return ImageSource.FromFile((bool)value ? _checkedImage : _uncheckedImage);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return 0;
            }

        }

        protected override async void OnCheckedChanged(bool check)
        {
            base.OnCheckedChanged(check);
            // Drops opacity to 0.5 over 125 ms and then returns it to 1 over 250 ms; because the
            // method is async void, the Checked setter continues before the fade ends.
            await image.FadeTo(0.5, 125);           
            await image.FadeTo(1, 250);
        }
    }
}
