/*
 * Shows a selection card listing TextValueModel options and reports the chosen one through
 * SetResult, which is inherited from WaitResultView. Both constructors call Render, which puts a
 * header, a scrollable option list and an optional cancel toolbar inside a white rounded Frame,
 * then assigns it to View. Tapping an option passes that item to SetResult directly. The cancel
 * label and the surrounding container both execute ClickCommand with null, which reaches SetResult
 * through OnButtonClick. Render creates ClickCommand, so it must run before any of those taps or
 * before SetContainer's handler fires.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class SelectorView : WaitResultView<TextValueModel>
    {
        /// <summary>
        /// Target of ClickCommand; the cancel label and container taps pass null here, so a null
        /// result stands for cancel or an outside tap.
        /// </summary>
        void OnButtonClick(TextValueModel param)
        {
            SetResult(param);
        }
        public SelectorView(SelectorViewOption option)
        {
            Render(option);
        }

        /// <summary>
        /// Wraps the arguments in a SelectorViewOption; a null or empty cancel leaves out the
        /// toolbar, and isHalfPage picks between the bottom and centred layouts in Render.
        /// </summary>
        public SelectorView(string title, IList<TextValueModel> datas, string cancel = null, bool? isHalfPage = null)
        {
            Render(new SelectorViewOption()
            {
                Title = title,
                Options = datas,
                Cancel = cancel,
                IsHalfPage = isHalfPage
            });
        }

        public void Render(SelectorViewOption option)
        {
            // Set before the cancel label is built, since that label's tap handler reads
            // ClickCommand at tap time.
            ClickCommand = new Command<TextValueModel>(OnButtonClick);

            var toolbars = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.FillAndExpand };
            if (!String.IsNullOrEmpty(option.Cancel))
            {
                // The param argument of AddCommandButton is not used; the label always executes
                // ClickCommand with null.
                AddCommandButton(toolbars, option.Cancel,null);
            }
            var selector = GetSelector(option.Options);

            var content = new StackLayout
            {
                Children ={
                        GetHeader(option.Title),
                        ViewCoreHelper.Line(),
                        selector,
                        toolbars
                    }
            };
            if (option.GetCustomTopView != null)
            {
                // A custom top view goes above the header, at index 0.
                content.Children.Insert(0, option.GetCustomTopView());
            }

            var view = new Frame
            {
                HasShadow = false,
                BackgroundColor = Color.White,
                CornerRadius = 10,
                Padding = 0,
                Content = content
            };
            if (option.IsHalfPage.IsTrue())
            {
                view.Margin = new Thickness() { Bottom = 5, Left = 10, Right = 10 };
                view.VerticalOptions = LayoutOptions.End;
                view.HorizontalOptions = LayoutOptions.FillAndExpand;
                // Height is 70 per option plus 50 for the header; e.g. 3 options give 3*70+50 =
                // 260, and a cancel label adds 50 more for 310.
                view.HeightRequest = option.Options.Count * 70 + 50;
                if (option.Cancel.HasValue())
                    view.HeightRequest += 50;
                view.BorderColor = Color.Transparent;
            }
            else
            {
                // The centred card has a fixed width of 300 and 20 side and 60 top/bottom margins,
                // and its height is left to its content.
                view.Margin = new Thickness(20, 60);
                view.VerticalOptions = LayoutOptions.Center;
                view.HorizontalOptions = LayoutOptions.Center;
                view.WidthRequest = 300;
            }
            this.View = view;
            this.View.OnTapped((s, e) => {/*do nothing*/ });
        }

        View GetHeader(string title)
        {
            var headerLabel = new Label
            {
                Text = title,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontAttributes = FontAttributes.Bold,
                FontSize = 17,
                Margin = new Thickness() { Top = 10, Bottom = 15 }
            };
            return headerLabel;
        }

        /// <summary>
        /// Each option is followed by a separator line, including the last, and the list sits in a
        /// ScrollView so that options beyond the card's height scroll.
        /// </summary>
        View GetSelector(IList<TextValueModel> datas)
        {
            var scroll = new ScrollView();
            var layout = new StackLayout()
            {
                Padding = 0,
                BackgroundColor = Color.White
            };
            foreach (var item in datas)
            {
                var itemView = new StackLayout();
                var label = new Label
                {
                    Text = item.Text,
                    FontSize = 17,
                    TextColor = Color.FromHex("#1E90FF"),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Margin = new Thickness() { Top = 8, Bottom = 8 }
                };
                itemView.Children.Add(label);
                // foreach gives each iteration its own item variable, so each closure reports its
                // own option.
                itemView.OnTapped((s, e) =>
                {
                    SetResult(item);
                });
                layout.Children.Add(itemView);
                layout.Children.Add(ViewCoreHelper.Line());
            }
            scroll.Content = layout;
            return scroll;
        }

        void AddCommandButton(StackLayout toolbar, string text, object param)
        {
            var itemGrid = new StackLayout() { HorizontalOptions = LayoutOptions.FillAndExpand };
            var label = new Label
            {
                Text = text,
                FontSize = 17,
                TextColor = Color.FromHex("#1E90FF"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness() { Top = 8, Bottom = 12 }
            };
            itemGrid.Children.Add(label);
            itemGrid.OnTapped((s, e) => { ClickCommand.Execute(null); });
            toolbar.Children.Add(itemGrid);
        }

        /// <summary>
        /// Taps on the surrounding container resolve the selector with null, the same path as the
        /// cancel label.
        /// </summary>
        public override void SetContainer(ContentView Container)
        {
            Container.OnTapped((s, e) => { ClickCommand.Execute(null); });
        }
    }
}
