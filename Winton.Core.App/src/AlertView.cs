/*
 * Shows a message in a centered dark frame whose label scrolls when the text is long. Tapping the
 * label, tapping the container given to SetContainer, or the optional auto-close timer each run
 * ClickCommand with true, which passes it to SetResult. Every path shown here yields true, so the
 * result only says that the alert was dismissed.
 */
using Winton.Core.Base;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class AlertView : WaitResultView<bool>
    {
        private void OnButtonClick(bool param)
        {
            SetResult(param);
        }

        public AlertView(string content, bool autoClose = false)
        {
            // ClickCommand must exist before the tap handlers and AutoSetResult run, since they
            // all execute it.
            ClickCommand = new Command<bool>(OnButtonClick);

            var label = new Label
            {
                Text = content,
                FontSize = 15,
                TextColor = Color.White
            };

            label.OnTapped((s, e) =>
            {
                ClickCommand.Execute(true);
            });

            var toolbar = new StackLayout();
            toolbar.Children.Add(new ScrollView
            {
                Content = label
            });

            if (autoClose)
            {
                // The timer starts before View is assigned, and its result arrives only after the
                // delay.
                AutoSetResult();
            }

            View = new Frame
            {
                HasShadow = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(20, 10),
                Margin = new Thickness(20, 60),
                BackgroundColor = Color.FromHex("#24373b"),
                CornerRadius = 5,
                Content = toolbar
            };
        }

        /// <summary>
        /// The continuation is not awaited, so the constructor returns at once and the command runs
        /// about 500 ms later.
        /// </summary>
        private void AutoSetResult()
        {
            System.Threading.Tasks.Task.Delay(500)
            .ContinueWith((task)
                            => {ClickCommand.Execute(true);});
        }

        public override void SetContainer(ContentView Container)
        {
            // A tap anywhere on the hosting container also closes the alert with true.
            Container.OnTapped((s, e) =>
            {
                ClickCommand.Execute(true);
            });
        }
    }
}
