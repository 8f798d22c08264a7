/*
 * Sets fixed icon sizes for images: 25×25 for buttons, 25×20 for header buttons and 16×16 beside
 * text. Each image is centred vertically, and AspectFit scales the picture inside its box without
 * cropping.
 */
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    public static class ImageExtension
    {
        public static void StyleButton1(this Image image)
        {
            image.Aspect = Aspect.AspectFit;
            image.WidthRequest = 25;
            image.HeightRequest = 25;
            image.VerticalOptions = LayoutOptions.Center;
        }

        public static void StyleHeaderButton1(this Image image)
        {
            image.Aspect = Aspect.AspectFit;
            image.WidthRequest = 25;
            image.HeightRequest = 20;
            image.VerticalOptions = LayoutOptions.Center;
        }

        public static void StyleTextButton1(this Image image)
        {
            image.Aspect = Aspect.AspectFit;
            image.WidthRequest = 16;
            image.HeightRequest = 16;
            image.VerticalOptions = LayoutOptions.Center;
        }
    }
}
