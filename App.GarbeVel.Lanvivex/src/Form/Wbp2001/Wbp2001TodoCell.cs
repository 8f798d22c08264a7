using System;
using App.GarbeVel.Lanvivex.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001;
using Xamarin.Forms;
using Winton.Apos.Model;

namespace App.GarbeVel.Lanvivex.Form.Wbp2001
{
    public class Wbp2001TodoCell : ViewCell
    {
        StackLayout MainLayout;
        StackLayout MsgBlock;
        Frame ReadFrame;
        Wbp2001 ViewModel { get; set; }

        public Wbp2001TodoCell(Wbp2001 viewModel)
        {
            ViewModel = viewModel;
            // Created before MainLayout so the same instance sits in the layout and is refilled on
            // each binding.
            MsgBlock = new StackLayout();
            MainLayout = new StackLayout
            {
                Spacing = 4,
                Padding = new Thickness(14, 12),
                Margin = new Thickness(0, 7),
                BackgroundColor = Color.White,
                Children =
                {
                    GetBillLayout(),
                    MsgBlock,
                    GetShowInfoLabel(),
                }
            };
            View = MainLayout;
        }

        public StackLayout GetBillLayout()
        {
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    GetReadView(),
                    GetBillNameView(),
                    GetDateView(),
                }
            };
            return layout;
        }

        public View GetReadView()
        {
            int width = 5;
            var relativeLayout = new RelativeLayout();
            // As in the news cell, this is a 5 by 5 frame with corner radius 5 / 2 = 2 under
            // integer division, placed 5 units in and 7 down.
            ReadFrame = new Frame
            {
                Padding = 0,
                Margin = 0,
                HasShadow = false,
                CornerRadius = width / 2,
                BackgroundColor = Color.Red,
            };
            relativeLayout.Children.Add(ReadFrame,
                Constraint.RelativeToParent((p) => { return 5; }),
                Constraint.RelativeToParent((p) => { return 7; }),
                Constraint.RelativeToParent((p) => { return width; }),
                Constraint.RelativeToParent((p) => { return width; })
            );
            var layout2 = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Start,
                Children =
                {
                    relativeLayout,
                }
            };
            return layout2;
        }

        public Label GetBillNameView()
        {
            var layout = new Label();
            layout.StyleBaseLabel();
            // The interpolated nameof yields the plain path "BillName", resolved against the
            // cell's binding context.
            layout.SetBinding(Label.TextProperty, $"{nameof(Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001.Wbp2001Todo.BillName)}");
            return layout;
        }

        public Label GetDateView()
        {
            var layout = new Label
            {
                FontSize = ViewHelper.GetFontSize(13),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                TextColor = ViewHelper.GetUnActiveColor()
            };
            layout.SetBinding(Label.TextProperty, new Binding($"{nameof(Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001.Wbp2001Todo.BillDate)}", BindingMode.Default, null, null, "{0:yyyy-MM-dd}"));
            return layout;
        }

        public Label GetShowInfoLabel()
        {
            var layout = new Label
            {
                FontSize = ViewHelper.GetFontSize(13),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = ViewHelper.GetErrorColor()
            };
            layout.SetBinding(Label.TextProperty, new Binding($"{nameof(Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001.Wbp2001Todo.ShowInfo)}"));
            return layout;
        }

        protected override void OnBindingContextChanged()
        {
            // Cleared before the null check so a message view from an earlier item never remains,
            // even when the context is removed.
            MsgBlock.Children.Clear();
            if (BindingContext == null)
                return;
            var item = (Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001.Wbp2001Todo)BindingContext;

            var msgLabel = ViewModel.GetTodoMsgLabel(item, false);
            MsgBlock.Children.Add(msgLabel);
            // Recognizers from an earlier binding are removed before OnTapped attaches one for
            // this item, so a tap acts only on the item now shown.
            MainLayout.GestureRecognizers.Clear();

            MainLayout.OnTapped(async (s, e) =>
            {
                // The lambda captures this binding's item, and ReadFrame is handed over so
                // TrackingBillId can change the dot itself.
                await ViewModel.TrackingBillId(item,ReadFrame);
            });

            // Both branches set the color, so a cell showing another item does not keep the
            // previous dot state.
            if (ViewModel.TodoRecords.Contains(item.BillGuid))
                ReadFrame.BackgroundColor = Color.Black;
            else
                ReadFrame.BackgroundColor = Color.Red;
            base.OnBindingContextChanged();
        }
    }
}
