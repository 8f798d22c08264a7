/*
 * Gives buttons inside list cells a shared look: a rounded, outlined 80×30 button. The Common
 * variant is white with main-colour text, and the Main variant is filled with the main colour and
 * has white text. When isFirstStyle is false the sizing step is skipped and only the colours
 * change, so a button that is already styled can switch between variants.
 */
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    public static class ButtonExtension
    {
        public static void StyleViewCellButton(this Button button)
        {
            button.FontSize = 15;
            button.TextColor = ViewHelper.GetMainColor();
            button.BorderWidth = 1;
            button.BorderColor = ViewHelper.GetMainColor();
            button.BackgroundColor = Color.White;
            button.CornerRadius = 15;
            button.HeightRequest = 30;
            button.WidthRequest = 80;
            // Padding is set to zero here, and the effect added next carries its own padding of 7
            // on the left and right.
            button.Padding = new Thickness(0, 0);
            button.Effects.Add(new ButtonPaddingEffect());
        }

        public static void StyleViewCellCommonButton(this Button button, bool isFirstStyle = true)
        {
            if (isFirstStyle)
            {
                StyleViewCellButton(button);
            }
            button.BackgroundColor = Color.White;
            button.TextColor = ViewHelper.GetMainColor();
        }

        public static void StyleViewCellMainButton(this Button button, bool isFirstStyle = true)
        {
            if (isFirstStyle)
            {
                StyleViewCellButton(button);
            }
            button.BackgroundColor = ViewHelper.GetMainColor();
            button.TextColor = Color.White;
        }
    }
}
