/*
 * Text-editing dialog with a bold truncated title, a separator line, a 300-tall Editor prefilled
 * with the given text, and a centered button row. OK executes ClickCommand with the editor's
 * current text. Cancel and taps on the hosting container execute it with null. ClickCommand hands
 * that value to SetResult, so null is what the cancel paths produce. The Cancel button is added
 * only when cancelText has a value.
 */
using Winton.Core.Base;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class EditorView : WaitResultView<string>
    {
        private Editor MainEditor {get; set;}
        private void OnButtonClick(string param)
        {
            SetResult(param);
        }

        public EditorView(string title, string text, string okText, string cancelText)
        {
            ClickCommand = new Command<string>(OnButtonClick);

            StackLayout toolbar = new StackLayout();
            toolbar.Orientation = StackOrientation.Horizontal;
            toolbar.HorizontalOptions = LayoutOptions.Center;
            // The buttons are built before MainEditor exists. This works because the OK handler
            // reads MainEditor.Text only when clicked, after the constructor has finished.
            AddCommandButton(toolbar, okText, cancelText);

            MainEditor = new Editor { Text = text.NullToStringEmpty() };
            MainEditor.HeightRequest = 300;
            MainEditor.VerticalOptions = LayoutOptions.FillAndExpand;

            View = new WuiFrame
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness (20, 10),
                Margin = new Thickness(20, 60),
                WidthRequest = 200,
                Content = new StackLayout
                {
                    Children =
                    {
                        new Label  {
                            Text = title,
                            LineBreakMode = LineBreakMode.TailTruncation,
                            TextColor = Color.Black,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            FontAttributes = FontAttributes.Bold,
                            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                        },
                        ViewCoreHelper.Line(),
                        MainEditor,
                        toolbar
                    }
                }
            };

            View.OnTapped((s, e) =>
            {

            });
        }

        /// <summary>
        /// Always adds the primary OK button. The cancel button is added only when
        /// cancelText.HasValue() holds, so without it the dialog closes only through OK or a
        /// container tap.
        /// </summary>
        private void AddCommandButton(StackLayout toolbar, string okText, string cancelText)
        {

            var ok = ViewCoreHelper.GetPrimaryButton(okText);
            ok.Clicked += (s, e) =>
            {
                // The editor's text at click time is the result, so edits made in the dialog are
                // returned.
                ClickCommand.Execute(MainEditor.Text);
            };
            toolbar.Children.Add(ok);


            if (cancelText.HasValue())
            {
                var del = ViewCoreHelper.GetButton(cancelText);
                del.Clicked += (s, e) =>
                {
                    ClickCommand.Execute(null);
                };
                toolbar.Children.Add(del);
            }




        }

        /// <summary>
        /// A tap on the hosting container cancels with null, the same as the cancel button.
        /// </summary>
        public override void SetContainer(ContentView Container)
        {
            Container.OnTapped((s, e) =>
            {
                ClickCommand.Execute(null);
            });
        }
    }



}
