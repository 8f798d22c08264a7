/*
 * Draws the editor page's header row: a back icon, a spacer image, the centred title, and a save
 * icon with a text label beside it. Back only pops the page. Either save control passes the
 * editor's current text to onConfirm and then pops the page. Its top padding comes from the
 * platform ICommonLib service.
 */
using System;
using Xamarin.Forms;

namespace Winton.Core.App.Views
{
    public class EditorPageHeader : ContentView
    {
        public EditorPageHeader(
            string title,
            Xamarin.Forms.Editor editor,
            Func<string, bool> onConfirm
        )
        {
            // The service is resolved once and is only used for the header's top padding.
            var service = DependencyService.Get<ICommonLib>();

            var backButton = new Image()
            {
                Source = new FileImageSource
                {
                    File = "icon_goback.png"
                },
                Aspect = Aspect.AspectFit,
                WidthRequest = 25,
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.Center
            };
            // Back pops the page without calling onConfirm, so any edits are dropped.
            backButton.OnTapped(async (s, e) =>
            { 
                await Navigation.PopAsync(true);
            });

            // This image has the same size as the save icon and takes up space in the row.
            var rightFnBtn = new Image()
            {
                Source = new FileImageSource
                {
                    File = ""
                },
                WidthRequest = 25,
                HeightRequest = 20,
            };

            var titleLabel = new Label()
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.FromHex("#FFFFFF"),
                Text = title,
                FontSize = 17
            };

            var btnSubmit = new Image()
            {
                Source = new FileImageSource
                {
                    File = "icon_yes.png"
                },
                WidthRequest = 25,
                HeightRequest = 20,
            };
            var btnSubmitText = new Label()
            {
                Text = TranslateCore.保存,
                TextColor = Color.FromHex("#FFFFFF"),
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center
            };
            // Both the save text and the save icon have identical handlers, so tapping either one
            // saves.
            btnSubmitText.OnTapped(async (s, e) =>
            {
                // onConfirm's bool return value is ignored; the page pops whatever the callback
                // returns.
                onConfirm.Invoke(editor.Text);
                await Navigation.PopAsync(true);
            });
            btnSubmit.OnTapped(async (s, e) =>
            {
                onConfirm.Invoke(editor.Text);
                await Navigation.PopAsync(true);
            });

            // The children run left to right in the order listed, 15 units apart; the expanding
            // title takes the remaining width.
            Content = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(15, service.NavigationPaddingTop(), 15, 10),
                Children = {
                    backButton,
                    rightFnBtn,
                    titleLabel,
                    btnSubmit,
                    btnSubmitText,
                },
                VerticalOptions = LayoutOptions.Start,
                Spacing = 15,
            };
        }
    }
}
