/*
 * Lays a red count badge over any view by placing both in one Grid, where the badge frame aligns
 * to the top-right over the content. BadgeText is a bindable property whose change callback reruns
 * UpdateBadge. UpdateBadge copies the text into the label and switches the frame's visibility, and
 * the constructor runs it once for the starting state.
 */
using Winton.Core;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Components {
    /// <summary>
    /// Wraps a view (an icon) and lays a red count badge over its top-right corner; the badge
    /// hides while BadgeText is blank or "0".
    /// </summary>
    public class WuiBadge : ContentView {
        public static readonly BindableProperty BadgeTextProperty = BindableProperty.Create (
            nameof (BadgeText), typeof (string), typeof (WuiBadge), null,
            propertyChanged: (bindable, oldValue, newValue) => ((WuiBadge) bindable).UpdateBadge ());

        public string BadgeText {
            get { return (string) GetValue (BadgeTextProperty); }
            set { SetValue (BadgeTextProperty, value); }
        }

        Frame BadgeFrame;
        Label BadgeLabel;

        public WuiBadge (View content) {
            BadgeLabel = new Label {
                FontSize = 10,
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
            };
            // The frame is at least 16 wide with 4 units of side padding, so a longer count widens
            // it; CornerRadius 8 is half the 16 height, which fully rounds both ends.
            BadgeFrame = new Frame {
                Padding = new Thickness (4, 0),
                HasShadow = false,
                CornerRadius = 8,
                MinimumWidthRequest = 16,
                HeightRequest = 16,
                BackgroundColor = Color.Red,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Content = BadgeLabel,
            };
            var grid = new Grid { Padding = new Thickness (0, 4, 4, 0) };
            grid.Children.Add (content);
            grid.Children.Add (BadgeFrame);
            Content = grid;
            UpdateBadge ();
        }

        void UpdateBadge () {
            BadgeLabel.Text = BadgeText;
            // The text is set even while the frame is hidden, so the label is already current when
            // a later count makes it visible.
            BadgeFrame.IsVisible = BadgeText.IsNotNullAndTrimEmpty () && BadgeText != "0";
        }
    }
}
