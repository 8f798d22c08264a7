/*
 * Renders one news entry as a list cell: a header row with a read-marker dot, a title area and a
 * date, then one truncated line of Bmsg009 text. The date and Bmsg009 labels are bound by property
 * name to the cell's WpoBmsgPoco context. The title and the dot color are set by hand in
 * OnBindingContextChanged each time the context changes. The dot is black when the entry's Bmsg001
 * is in the shared view model's NewsRecords, and red otherwise.
 */
using System;
using App.GarbeVel.Lanvivex.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp2001
{
    public class Wbp2001NewsCell : ViewCell
    {
        StackLayout MainLayout;
        StackLayout TitleBlock;
        /// <summary>
        /// Public so the page's tap handler can turn the dot black at once, without waiting for a
        /// new binding context.
        /// </summary>
        public Frame ReadFrame;

        /// <summary>
        /// Shared with the page; its NewsRecords decides whether each entry shows as read.
        /// </summary>
        Wbp2001 ViewModel { get; set; }
        public Wbp2001NewsCell(Wbp2001 viewModel)
        {
            ViewModel = viewModel;
            MainLayout = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(14, 7),
                Margin = new Thickness(0, 7),
                BackgroundColor = Color.White,
                Children =
                {
                    GetMsgTitleLayout(),
                    GetBmsg009View(),
                }
            };
            View = MainLayout;
        }

        public StackLayout GetMsgTitleLayout()
        {
            // Created here, during construction, so it exists before any binding context arrives
            // and OnBindingContextChanged can fill it.
            TitleBlock = new StackLayout();
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    GetReadView(),
                    TitleBlock,
                    GetMsgDateView(),
                }
            };
            return layout;
        }

        public View GetReadView()
        {
            int width = 5;
            var relativeLayout = new RelativeLayout();
            // Integer division makes CornerRadius 5 / 2 = 2 on a 5 by 5 square, which gives a
            // nearly round dot.
            ReadFrame = new Frame
            {
                Padding = 0,
                Margin = 0,
                HasShadow = false,
                CornerRadius = width / 2,
                BackgroundColor = Color.Red,
            };
            // Fixed constraints place the dot 5 units from the left and 7 from the top of the
            // relative layout, whatever the parent's size.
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

        public static Label GetMsgDateView()
        {
            var label = new Label
            {
                FontSize = ViewHelper.GetFontSize(13),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                MinimumWidthRequest=70,
                TextColor = ViewHelper.GetUnActiveColor(),
            };
            // Bmsg005 is shown through the format {0:yyyy-MM-dd}, so only year, month and day
            // appear.
            label.SetBinding(Label.TextProperty, new Binding(nameof(WpoBmsgPoco.Bmsg005), BindingMode.Default, null, null, "{0:yyyy-MM-dd}"));
            return label;
        }

        public static View GetBmsg009View()
        {
            var label = new Label()
            {
                FontSize = ViewHelper.GetFontSize(13),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = ViewHelper.GetUnActiveColor(),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            label.SetBinding(Label.TextProperty, nameof(WpoBmsgPoco.Bmsg009), BindingMode.OneWay);
            return label;
        }

        protected override void OnBindingContextChanged()
        {
            // Cleared first so a label from an earlier context never stays beside the new one; on
            // a null context the title area is left empty.
            TitleBlock.Children.Clear();

            if (BindingContext == null)
                return;

            var model = (WpoBmsgPoco)BindingContext;
            // Bmsg002 and Bmsg008 are joined with a full-width colon only when both pass the
            // check. For example, "A" and "B" give "A：B", while an empty Bmsg002 with "B" gives
            // just "B".
            var title = string.Empty;
            if (model.Bmsg002.IsNotNullAndTrimEmpty())
                title += model.Bmsg002;
            if (model.Bmsg008.IsNotNullAndTrimEmpty())
            {
                if (title.IsNotNullAndTrimEmpty())
                    title += "：";
                title += model.Bmsg008;
            }
            var titleView = new Label { Text = title };
            titleView.StyleBaseLabel();
            TitleBlock.Children.Add(titleView);

            // Both branches set the color, so the dot never keeps the state of an item shown
            // earlier in the same cell.
            if(ViewModel.NewsRecords.Contains(model.Bmsg001))
                ReadFrame.BackgroundColor = Color.Black;
            else
                ReadFrame.BackgroundColor = Color.Red;
            base.OnBindingContextChanged();
        }
    }
}
