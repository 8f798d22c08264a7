/*
 * Builds a centred popup that collects a start and an end date and hands the pair to the
 * WaitResultView base as its result. Each date label opens the page's date picker when tapped and
 * then redraws itself. The confirm button gates completion: it runs ClickCommand only when both
 * dates are set and are in order. ClickCommand then calls OnButtonClick, which passes the current
 * (Date1, Date2) tuple to SetResult.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Winton.Core.App.Views
{
    public class DateRangePickerView : WaitResultView<(DateTime? Date1, DateTime? Date2)>
    {
        private string Title { get; set; }

        private DateTime? Date1 { get; set; }

        private DateTime? Date2 { get; set; }

        private Label ErrorMsg { get; set; }

        /// <summary>
        /// The bool argument is ignored; the result is always the two dates as they stand when the
        /// command runs.
        /// </summary>
        private void OnButtonClick(bool result)
        {
            SetResult((Date1, Date2));
        }

        public DateRangePickerView(
            IPageHelper page,
            string title,
            DateTime? default1,
            DateTime? default2
        ) : base()
        {
            // This is wired before any UI exists, so the confirm handler in AddCommandButton can
            // execute it later.
            ClickCommand = new Command<bool>(OnButtonClick);

            // These must be assigned before GetHeader and SetLabelText run, because both read
            // them.
            Title = title;
            Date1 = default1;
            Date2 = default2;

            var layout = new StackLayout();
            layout.Children.Add(GetHeader());

            // This is the same StackLayout object, not a new one, so the header added above stays
            // its first child.
            var contentLayout = layout;
            contentLayout.Orientation = StackOrientation.Vertical;
            contentLayout.Padding = new Thickness(15, 16);


            var lab1 = new Label();
            // The label starts with the default date if one was given, or otherwise with the
            // placeholder.
            SetLabelText(lab1, Date1, TranslateCore.請選擇開始日期);
            lab1.FontSize = 15;
            // The label keeps whatever ShowDatePicker returns, including null, and redraws after
            // every pick.
            lab1.OnTapped(async (s, e) =>
            {
                Date1 = await page.ShowDatePicker(Date1);
                SetLabelText(lab1, Date1, TranslateCore.請選擇開始日期);
            });
            contentLayout.Children.Add(new Frame()
            {
                CornerRadius = 10,
                Padding = new Thickness(10),
                Content = lab1,
                BorderColor = Color.FromHex("#1ec55b")
            });

            var lab2 = new Label();
            SetLabelText(lab2, Date2, TranslateCore.請選擇結束日期);
            lab2.FontSize = 15;
            lab2.OnTapped(async (s, e) =>
            {
                Date2 = await page.ShowDatePicker(Date2);
                SetLabelText(lab2, Date2, TranslateCore.請選擇結束日期);
            });
            contentLayout.Children.Add(new Frame()
            {
                CornerRadius = 10,
                Padding = new Thickness(10),
                Content = lab2,
                BorderColor = Color.FromHex("#1ec55b")
            });

            // This horizontal row holds the confirm button and is placed below both date frames.
            var commandButton = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal
            };
            AddCommandButton(commandButton, TranslateCore.確定);
            contentLayout.Children.Add(commandButton);

            // The error label sits last and starts hidden; only the confirm handler shows it or
            // hides it again.
            ErrorMsg = new Label();
            ErrorMsg.TextColor = Color.FromHex("#FF1F4E");
            contentLayout.Children.Add(ErrorMsg);
            ErrorMsg.IsVisible = false;

            // The popup is a fixed 200-wide frame, centred both ways, that wraps the whole
            // vertical layout.
            View = new Frame
            {
                HasShadow = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(20, 10),
                WidthRequest = 200,
                Content = contentLayout
            };
        }

        /// <summary>
        /// Returns a horizontal row whose left slot expands to fill the width.
        /// </summary>
        private StackLayout GetHeader()
        {
            var layout = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal
            };

            // A title that is blank after trimming is not shown as text.
            if (Title.IsNotNullAndTrimEmpty())
            {
                var label = new Label()
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Text = Title,
                    FontSize = 15,
                    TextColor = Color.FromHex("#1ec55b"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                };
                layout.Children.Add(label);
            }
            else
            {
                // An empty expanding ContentView takes the title's place, so the header row keeps
                // the same shape.
                layout.Children.Add(new ContentView()
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand
                });
            }

            return layout;
        }

        /// <summary>
        /// A set date is shown through FormatYMD in dark text; null shows the placeholder in grey.
        /// </summary>
        private void SetLabelText(Label label, DateTime? date, string placeholder)
        {
            if (date != null)
            {
                label.Text = date.FormatYMD();
                label.TextColor = Color.FromHex("#24373b");
            }
            else
            {
                label.Text = placeholder;
                label.TextColor = Color.FromHex("#9AA2A1");
            }
        }

        private void AddCommandButton(StackLayout toolbar, string okText)
        {
            var confirmButton = new WuiConfirmButton();
            confirmButton.Text = okText;
            confirmButton.Clicked += (s, e) =>
            {
                // If either date is still null, the click does nothing at all, and no error
                // message is shown.
                if (Date1 != null && Date2 != null)
                {
                    // For example, a start one day after the end shows the error and leaves the
                    // popup open; equal dates pass.
                    if (Date1 > Date2)
                    {
                        ErrorMsg.Text = TranslateCore.開始日期不能大於結束日期;
                        ErrorMsg.IsVisible = true;
                    }
                    else
                    {
                        // Any earlier error is hidden before the result is completed.
                        ErrorMsg.IsVisible = false;
                        ClickCommand.Execute(true);
                    }
                }
            };
            toolbar.Children.Add(confirmButton);
        }
    }
}
