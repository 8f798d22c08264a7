/*
 * Shows a full-screen text editor page with its own green header instead of the navigation bar.
 * The caller supplies the title, the starting text and an onConfirm callback. The header receives
 * the editor itself, so it can read editor.Text when the user saves.
 */
using System;
using Xamarin.Forms;

namespace Winton.Core.App.Views
{
    public class EditorPage : BaseContentPage
    {
        public EditorPage(
            string title,
            string text,
            Func<string, bool> onConfirm
            )
        {
            // The system bar is hidden because EditorPageHeader supplies its own back and save
            // controls.
            NavigationPage.SetHasNavigationBar(this, false);

            // A null starting text is turned into an empty string by NullToStringEmpty.
            var editor = new Editor()
            {
                Text = text.NullToStringEmpty(),
                Placeholder = TranslateCore.請輸入 + title,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(15, 0)
            };

            // Focus is requested each time the page appears, so the keyboard opens without a tap.
            Appearing += (s, e) =>
            {
                editor.Focus();
            };

            var contentLayout = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new StackLayout()
                    {
                        // This adds 20 units of green padding above the header.
                        Padding = new Thickness{Top = 20},
                        BackgroundColor = Color.FromHex("#1EC55B"),
                        Children =
                        {
                            new EditorPageHeader(title, editor, onConfirm),
                        },
                    },
                    editor
                }
            };

            // WrapperMainLayout is a BaseContentPage method; the whole stack is handed to it as
            // the page body.
            WrapperMainLayout(contentLayout);
        }
    }
}
