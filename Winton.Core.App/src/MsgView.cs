/*
 * Builds a centred white message dialog with scrollable text, a separator and a two-button
 * toolbar, and reports a bool through the inherited SetResult. The left button shows the cancel
 * text and sends false. The right button shows the ok text and sends true. Both go through
 * ClickCommand to OnButtonClick. With autoClose the dialog also reports true by itself after half
 * a second.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class MsgView : WaitResultView<bool>
    {
        void OnButtonClick(bool param)
        {
            SetResult(param);
        }

        public MsgView(string title, string content, string ok, string cancel = null, bool autoClose = false)
        {
            // Assigned first because both the toolbar taps and the auto-close continuation execute
            // it.
            ClickCommand = new Command<bool>(OnButtonClick);

            StackLayout contentView = new StackLayout
            {
                Spacing = 0,
                Children =
                    {
                        new ScrollView
                        {
                            Margin=new Thickness(20,23,20,23),
                            Content = new Label
                            {
                                Text = content,
                                FontSize = 15,
                                TextColor = Color.Black,
                            }
                        },
                        ViewCoreHelper.Line(),
                    }
            };
            if (autoClose)
            {
                // The 500 ms count starts here, during construction, and a button tap before it
                // ends does not cancel it.
                AutoSetResult();
            }
            contentView.Children.Add(GetToolbar(ok, cancel));

            Frame bg = new Frame()
            {
                HasShadow = false,
                BackgroundColor = Color.White,
                CornerRadius = 10,
                Padding = 0,
                Margin = new Thickness(20, 60),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 300,
                Content = contentView,
            };

            View = bg;
        }

        void AutoSetResult()
        {
            // The value is always true, the same one the ok button sends.
            Task.Delay(500).ContinueWith((task) =>
            {
                ClickCommand.Execute(true);
            });
        }

        View GetToolbar(string ok, string cancel)
        {
            var contentGrid = new Grid();
            contentGrid.RowSpacing = 0;
            contentGrid.ColumnSpacing = 0;
            var contentColumns = new ColumnDefinitionCollection();
            var contentRow = new RowDefinitionCollection();
            // Two equal star columns split the width in half, one per button, in a single row 45
            // units high.
            for (int i = 0; i < 2; i++)
            {
                contentColumns.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            }
            contentRow.Add(new RowDefinition()
            {
                Height = new GridLength(45)
            });
            contentGrid.ColumnDefinitions = contentColumns;
            contentGrid.RowDefinitions = contentRow;
            // Cancel takes column 0 with the divider and sends false, and ok takes column 1 and
            // sends true. A null cancel text still yields a tappable cell with an empty label.
            contentGrid.Children.Add(GetButton(cancel, false, true), 0, 0);
            contentGrid.Children.Add(GetButton(ok, true, false), 1, 0);
            return contentGrid;
        }

        View GetButton(string text, bool command, bool addLine)
        {
            StackLayout stackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                    {
                        new Label
                        {
                            Text=text,
                            HorizontalOptions=LayoutOptions.CenterAndExpand,
                            FontSize=17,
                            TextColor = Color.FromHex("#1E90FF"),
                            Margin = new Thickness { Top = 13 }
                        }
                    }
            };
            // The divider is a grey Frame with only 1 unit of left padding, pinned to the end of
            // the row, so it shows as a narrow strip at the cell's right edge.
            if (addLine)
            {
                var line = new Frame
                {
                    HasShadow = false,
                    Padding = new Thickness(1, 0, 0, 0),
                    BackgroundColor = Color.FromHex("#EEEEEE"),
                    HorizontalOptions = LayoutOptions.End

                };
                stackLayout.Children.Add(line);
            }

            // The whole cell, not just the label, is the tap target, and it sends the fixed bool
            // chosen for this button.
            stackLayout.OnTapped((s, e) =>
            {
                ClickCommand.Execute(command);
            });
            return stackLayout;
        }
    }
}
