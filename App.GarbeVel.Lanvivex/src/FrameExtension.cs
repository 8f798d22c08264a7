/*
 * Styles frames as thin separator lines with no shadow, a 1-unit top padding and a line-colour
 * background. The row variant uses the second line colour instead.
 */
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    public static class FrameExtension
    {
        public static void StyleLine1(this Frame frame)
        {
            frame.HasShadow = false;
            frame.Padding = new Thickness(0, 1, 0, 0);
            frame.BackgroundColor = ViewHelper.GetLineColor();
        }

        public static void StyleRowLine1(this Frame frame)
        {
            // The base style runs first, so the background set next replaces its colour.
            frame.StyleLine1();
            frame.BackgroundColor = ViewHelper.GetLineColor2();
        }
    }
}
