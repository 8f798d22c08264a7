/*
 * Shows a popup frame holding a caller-supplied view between a title header with a close icon and
 * an optional confirm button, configured through PopupViewOption. The constructor hands its click
 * command to the options, so PopupViewOption.CloseView can end the wait with any result once the
 * view exists. Confirming completes with true only when OnConfirm returns true. The close icon or
 * a tap on the surrounding container runs OnCancel and then completes with false.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Winton.Core.App
{
    /// <summary>
    /// Settings read by the PopupView constructor; that constructor fills in ClickCommand.
    /// </summary>
    public class PopupViewOption
    {
        public PopupViewOption()
        {
            // VerticalOptions defaults to Start, which places the frame at the top unless the
            // caller sets it.
            this.VerticalOptions = LayoutOptions.Start;
        }
        public string Title { get; set; }
        public View Component { get; set; }

        public Func<Task<bool>> OnConfirm { get; set; }
        public Func<Task> OnCancel { get; set; }

        public LayoutOptions VerticalOptions { get; set; }

        /// <summary>
        /// Does nothing until a PopupView has been built with these options, because ClickCommand
        /// is null before then.
        /// </summary>
        public void CloseView(bool param=true){
            this.ClickCommand?.Execute(param);
        }

        internal Command ClickCommand { get; set; }

        /// <summary>
        /// Left null, the frame keeps its default corner radius, padding of 15 on all sides, and a
        /// margin of 15 left and right with 60 top and bottom.
        /// </summary>
        public float? ContainerCornerRadius { get; set; }
        public Thickness? ContainerPadding { get; set; }
        public Thickness? ContainerMargin { get; set; }
    }

    public class PopupView : WaitResultView<bool>
    {

        void OnButtonClick(bool param)
        {
            SetResult(param);
        }

        PopupViewOption Options { get; set; }

        public PopupView(PopupViewOption model)
        {
            Options = model;
            ClickCommand = new Command<bool>(OnButtonClick);
            Options.ClickCommand = ClickCommand;

            // Stays empty when OnConfirm is null, because CreateConfirmButton then adds nothing.
            var toolbar = new StackLayout { Orientation = StackOrientation.Horizontal };
            CreateConfirmButton(toolbar, model.OnConfirm);

            var container = new Frame { HasShadow = false, VerticalOptions = model.VerticalOptions, HorizontalOptions = LayoutOptions.Center};
            container.Content = new StackLayout
            {
                Spacing = 15,
                Children = {GetHeader(), model.Component, toolbar}
            };
            View = container;

            if (model.ContainerCornerRadius.HasValue){
                container.CornerRadius = model.ContainerCornerRadius.Value;
            }

            container.Padding = model.ContainerPadding.HasValue ? model.ContainerPadding.Value : new Thickness(15d);
            container.Margin = model.ContainerMargin.HasValue ? model.ContainerMargin.Value : new Thickness(15, 60);

            View.OnTapped((s, e) => { });  // Do Nothing , Prevent Tap
        }

        //  Header
        StackLayout GetHeader()
        {
            var component = new StackLayout { Orientation = StackOrientation.Horizontal };
            if (Options.Title.IsNotNullAndTrimEmpty())
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Text = Options.Title,
                    FontSize = 15d,
                    TextColor = Color.FromHex("#1ec55b"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                };
                component.Children.Add(label);
            }
            else
            {
                component.Children.Add(new ContentView { HorizontalOptions = LayoutOptions.StartAndExpand });
            }

            var image = new Image { Aspect = Aspect.AspectFit, HeightRequest = 18d, WidthRequest = 18d, Source = new FileImageSource { File = "icon_cancel.png" } };
            image.OnTapped(async (s, e) =>
            {
                await DoCancelClose();
            });
            image.HorizontalOptions = LayoutOptions.End;
            component.Children.Add(image);
            return component;
        }

        void CreateConfirmButton(StackLayout toolbar, Func<Task<bool>> onConfirm)
        {
            if (onConfirm == null)
            {
                return;
            }
            var button = new Button
            {
                Text = TranslateCore.確認,
                FontSize = 15d,
                TextColor = Color.White,
                BorderWidth = 1d,
                BorderColor = Color.FromHex("#1ec55b"),
                BackgroundColor = Color.FromHex("#1ec55b"),
                CornerRadius = 4,
                HeightRequest = 40d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            // Awaits onConfirm and completes with true only when it returns true; a false result
            // leaves the popup open.
            button.Clicked += async (s, e) =>
            {
                if (onConfirm == null || await onConfirm())
                {
                    ClickCommand.Execute(true);
                }
            };
            toolbar.Children.Add(button);
        }

        /// <summary>
        /// A tap on the area around the popup cancels it like the close icon does.
        /// </summary>
        public override void SetContainer(ContentView Container)
        {
            Container.OnTapped(async (s, e) =>
            {
                await DoCancelClose();
            });
        }

        /// <summary>
        /// Runs the optional OnCancel to completion before completing the wait with false.
        /// </summary>
        async System.Threading.Tasks.Task<bool>  DoCancelClose()
        {
            if (this.Options != null && this.Options.OnCancel != null){
                await this.Options.OnCancel();
            }
            ClickCommand.Execute(false);
            return true;
        }
    }
}
