/*
 * Builds a simple header row with an optional "<" back button, a centred title label and an
 * optional caller-supplied button on the right.
 */
using System;
using Xamarin.Forms;

namespace Winton.Core.App.Views
{
    public class PageHeader : ContentView
    {
        /// <summary>
        /// isDisplayBackButton defaults to true, so callers get a back button unless they pass
        /// another value.
        /// </summary>
        public PageHeader(string title, Xamarin.Forms.Button rightBtn = null, bool? isDisplayBackButton = true)
        {
            var layout = new StackLayout()
            {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Horizontal,
            };

            // IsTrue decides whether the back button is added; the button pops this view's
            // navigation stack when clicked.
            if (isDisplayBackButton.IsTrue())
            {
                Button btnBack = new Button();
                btnBack.Text = "<";
                btnBack.Clicked += async (sender, args) =>
                {
                    await Navigation.PopAsync(true);
                };
                layout.Children.Add(btnBack);
            }

            // CenterAndExpand lets the title take the free space, which pushes any right button to
            // the end of the row.
            var btnTitle = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };
            btnTitle.Text = title;
            layout.Children.Add(btnTitle);
            // The right button is only added when the caller passes one in.
            if (rightBtn != null)
                layout.Children.Add(rightBtn);
            Content = layout;
        }


    }
}
