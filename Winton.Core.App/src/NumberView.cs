/*
 * Numeric entry dialog that reports a nullable decimal through the inherited SetResult. A green ok
 * button parses the entry text and sends the number, or null if the text does not parse. An
 * optional title header, an optional caller view, the entry and the button are stacked inside a
 * centred frame. SetContainer focuses the entry and turns taps on the container into a cancel that
 * drops focus and sends null.
 */
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class NumberView : WaitResultView<decimal?>
    {
        WuiEntry NumberEntry { get; set; }
        string Title { get; set; }
        void OnButtonClick(decimal? param)
        {
            SetResult(param);
        }

        public NumberView(string title, decimal? number = null, string okText = null, View customTopView = null)
        {
            Title = title;
            ClickCommand = new Command<decimal?>(OnButtonClick);

            StackLayout toolbar = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
            };
            AddCommandButton(toolbar, okText);
            NumberEntry = new WuiEntry
            {
                IsSelectAllOnFocus = true,
            };
            if (number.HasValue)
            {
                // Both number.ToString() and the later decimal.TryParse use the current culture,
                // so a prefilled value parses back to the same number.
                NumberEntry.Text = number.ToString();
            }
            NumberEntry.Keyboard = Keyboard.Numeric;
            StackLayout vertical = new StackLayout
            {
                Children =
                {
                    GetHeader(),
                }
            };
            if (customTopView != null)
            {
                vertical.Children.Add(customTopView);
            }
            vertical.Children.Add(NumberEntry);
            vertical.Children.Add(toolbar);
            Frame bg = new Frame()
            {
                HasShadow = false,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(20, 10),
                Margin = new Thickness(20, 60),
                WidthRequest = 300,
                Content = vertical,
            };
            View = bg;

            View.OnTapped((s, e) =>
            {
            });
        }

        StackLayout GetHeader()
        {
            StackLayout stackLayout= new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
            };
            // With no usable title, an empty expanding ContentView takes the label's place, so the
            // header row keeps the same layout.
            if (Title.IsNotNullAndTrimEmpty())
            {
                Label label = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Text = Title,
                    FontSize = 15,
                    TextColor=Color.FromHex("#1ec55b"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                };
                stackLayout.Children.Add(label);
            }
            else
            {
                ContentView contentView = new ContentView
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                };
                stackLayout.Children.Add(contentView);
            }
            return stackLayout;
        }

        void AddCommandButton(StackLayout toolbar, string okText)
        {
            // The text comes straight from okText, which defaults to null, so the button is blank
            // unless the caller passes one.
            Button okLabel = new Button();
            okLabel.Text = okText;
            okLabel.FontSize = 15;
            okLabel.TextColor = Color.White;
            okLabel.BorderWidth = 1;
            okLabel.BorderColor = Color.FromHex("#1ec55b");
            okLabel.BackgroundColor = Color.FromHex("#1ec55b");
            okLabel.CornerRadius = 4;
            okLabel.HeightRequest = 40;
            okLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            okLabel.Clicked += (s, e) =>
            {
                decimal r;
                // Text that does not parse, including empty text, sends null, the same result as a
                // cancel. In a culture using '.' as the decimal separator, "12.5" sends 12.5,
                // while "abc" sends null.
                if(decimal.TryParse(NumberEntry.Text, out r))
                {
                    ClickCommand.Execute(r);
                }
                else
                {
                    ClickCommand.Execute(null);
                }
            };
            toolbar.Children.Add(okLabel);
        }

        public override void SetContainer(ContentView Container)
        {
            // NumberEntry is created in the constructor, so this is only valid on a fully
            // constructed view.
            NumberEntry.Focus();
            Container.OnTapped((s, e) =>
            {
                DoCancelClose();
            });
        }

        void DoCancelClose()
        {
            // Focus is dropped before the null result is sent.
            if (NumberEntry.IsFocused)
            {
                NumberEntry.Unfocus();
            }
            ClickCommand.Execute(null);
        }
    }
}
