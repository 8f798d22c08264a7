/*
 * Builds a centred dark box holding a spinning indicator beside a message label. The indicator
 * runs from construction, and the view has no show or hide logic, so whoever adds it to or removes
 * it from a layout decides how long it shows.
 */
using Xamarin.Forms;

namespace Winton.Core.App
{
    /// <summary>
    /// Busy indicator with a message; a null message shows TranslateCore.處理中.
    /// </summary>
    public class LoadingView : ContentView
    {
        public LoadingView(string msg = null)
        {
            // Centring both ways keeps the box in the middle of whatever area hosts the view; no
            // shadow and a 5 radius give a flat rounded box.
            Content = new Frame
            {
                HasShadow = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(20, 10),
                BackgroundColor = Color.FromHex("#24373b"),
                CornerRadius = 5,
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        new ActivityIndicator { IsRunning = true, Color = Color.White },
                        new Label { Text = msg ?? TranslateCore.處理中, FontSize = 15, TextColor = Color.White, VerticalOptions = LayoutOptions.Center }
                    }
                }
            };
        }
    }
}
