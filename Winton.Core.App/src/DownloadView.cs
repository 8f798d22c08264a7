/*
 * Shows a download dialog with a spinner and message, a percent or size label, and a progress bar,
 * and starts the download from its constructor through the platform ICommonLib service. The
 * progress callback updates the label and bar. Completion executes ClickCommand with an empty
 * string and failure executes it with the exception message, and that string goes to SetResult. An
 * empty result means success and any other text is the error. GetPercent and GetProgress assign
 * the label and progressBar fields, so they must run before the download starts.
 */
using System;
using Winton.Core.Base;
using Winton.Apos.Service.Pcl;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class DownloadView : WaitResultView<string>
    {
        private ProgressBar progressBar { get; set; }
        private Label label { get; set; }

        private void OnButtonClick(string param)
        {
            SetResult(param);
        }

        public DownloadView(string url, string filename, string msg)
        {
            ClickCommand = new Command<string>(OnButtonClick);

            StackLayout toolbar = new StackLayout();
            toolbar.Children.Add(GetTitle(msg));
            toolbar.Children.Add(GetPercent());
            toolbar.Children.Add(GetProgress());

            View = new WuiFrame()
            {
                Content = toolbar,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.FromHex("#1F1F1F"),
                BorderColor = Color.FromHex("#cccccc"),
                Margin = new Thickness(10)
            };


            // Resolves whatever ICommonLib implementation the platform registered with
            // DependencyService.
            ICommonLib commlib = Xamarin.Forms.DependencyService.Get<ICommonLib>();
            progressBar.Progress = 0;
            commlib.DownloadFile(url, filename, (percent, received, total) =>
            {
                // When total is -1 and bytes have arrived, the label shows the received size
                // instead of a percentage. For example, received 2,048,000 gives 2,048,000 / 1000
                // / 1024 = 2.00 MB, and the bar is left unchanged.
                if (total == -1 && received > 0)
                {
                    double rdouble = received;
                    rdouble = rdouble / 1000 / 1024;
                    label.Text = rdouble.ToString("N2") + " MB";
                }
                else
                {
                    // In all other cases, including total -1 with nothing received yet, percent is
                    // read as 0 to 100 and scaled to the bar's 0 to 1 range, so 45 becomes 0.45.
                    label.Text = percent + "%";
                    double d = percent / 100d;
                    progressBar.Progress = d;
                }

            }, () =>
            {
                // An empty string is the success result.
                ClickCommand.Execute("");
            }, (ex) =>
            {
                // On error the exception message becomes the result, so callers must treat
                // non-empty text as failure.
                ClickCommand.Execute(ex.Message);
            });





        }


        /// <summary>
        /// Builds a horizontal row with a running white ActivityIndicator before the message label.
        /// </summary>
        private View GetTitle(string msg)
        {
            StackLayout toolbar = new StackLayout();
            toolbar.Orientation = StackOrientation.Horizontal;
            Label title = new Label()
            {
                Text = msg,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White
            };
            ActivityIndicator ind = new ActivityIndicator()
            {
                IsRunning = true,
                IsVisible = true,
                Color = Color.White
            };
            toolbar.Children.Add(ind);
            toolbar.Children.Add(title);
            return toolbar;
        }

        /// <summary>
        /// Assigns the label field that the progress callback writes to, centered in its own row.
        /// </summary>
        private View GetPercent()
        {
            StackLayout toolbar = new StackLayout();
            toolbar.Orientation = StackOrientation.Horizontal;
            toolbar.HorizontalOptions = LayoutOptions.Center;
            label = new Label()
            {
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White
            };
            toolbar.Children.Add(label);
            return toolbar;
        }

        /// <summary>
        /// Assigns progressBar, which the constructor resets to 0 right after the layout is built.
        /// </summary>
        private View GetProgress()
        {
            this.progressBar = new ProgressBar();
            return progressBar;
        }








    }
}
