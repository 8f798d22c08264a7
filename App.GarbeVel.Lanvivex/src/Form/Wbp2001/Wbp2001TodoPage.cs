using App.GarbeVel.Lanvivex.Components;
using App.GarbeVel.Lanvivex.Function;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl.Function;

namespace App.GarbeVel.Lanvivex.Form.Wbp2001 {
    public class Wbp2001TodoPage : LanvivexBaseContentPage {
        /// <summary>
        /// ViewModel must be set before GetBody runs, because AddTodoItems reads the three lists
        /// from it during construction.
        /// </summary>
        public Wbp2001TodoPage (Wbp2001 viewModel) {
            ViewModel = viewModel;
            BindingContext = viewModel;
            MainLayout = new StackLayout {
                Spacing = 0
            };
            MainLayout.Children.Add (ViewHelper.GetHeaderRow3 (this, LanvivexTranslate.Wbp2001.待辦事項, OnPageBack));
            MainLayout.Children.Add (GetBody ());

            WrapperMainLayout (MainLayout);
        }

        public static Wbp2001 ViewModel { get; set; }
        protected StackLayout MainLayout { get; set; }
        /// <summary>
        /// The three blocks last for the page's lifetime and are only emptied and refilled, so
        /// their order in the layout stays fixed across refreshes.
        /// </summary>
        StackLayout TodoCallBlock { get; set; }
        StackLayout TodoPurchaseBlock { get; set; }
        StackLayout TodoOtherBlock { get; set; }

        protected View GetBody () {
            StackLayout layout = new StackLayout ();
            layout.Padding = new Thickness (0, 4);
            layout.Spacing = 0;
            layout.Orientation = StackOrientation.Vertical;
            layout.VerticalOptions = LayoutOptions.FillAndExpand;

            // The blocks must exist before AddTodoItems adds cards to them.
            TodoCallBlock = new StackLayout ();
            TodoPurchaseBlock = new StackLayout ();
            TodoOtherBlock = new StackLayout ();

            AddTodoItems ();

            layout.Children.Add (TodoCallBlock);
            layout.Children.Add (TodoPurchaseBlock);
            layout.Children.Add (TodoOtherBlock);

            return layout;
        }

        private class TodoItem : StackLayout {
            private string Title { get; set; }
            private List<Wbp2001Todo> Items { get; set; }
            public TodoItem (string icon, string title, List<Wbp2001Todo> items) {
                // The binding context is the first entry only, so the date and ShowInfo bindings
                // reflect that entry. The list must be non-empty, which AddTodoItems checks with
                // HasItem before constructing.
                BindingContext = items.First ();
                Title = title;
                Items = items;
                Image image = new Image { Source = icon };
                // The badge shows the entry count; for example, three entries show 3.
                WuiBadge badge = new WuiBadge (image) { BadgeText = items.Count.ToString () };
                StackLayout layout = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    Padding = new Thickness (14, 7),
                    Margin = new Thickness (0, 7),
                    BackgroundColor = Color.White
                };
                layout.Children.Add (badge);
                layout.Children.Add (GetMsgTitleLayout ());
                Children.Add (layout);
            }

            public StackLayout GetMsgTitleLayout () {
                StackLayout layout = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                        GetTitleView (),
                        GetDateView ()
                    }
                };
                return new StackLayout {
                    Orientation = StackOrientation.Vertical,
                    Children = { 
                        layout, 
                        Wbp2001TodoPage.ViewModel.GetTodoMsgLabel (Items.First (), true),
                        GetShowInfoLabel (),
                        GetSeeMoreView ()
                    }
                };
            }

            public Label GetTitleView () {
                Label label = new Label {
                    Text = Title,
                    HorizontalOptions = LayoutOptions.Start,
                };
                LabelExtension.StyleBaseLabel (label);
                return label;
            }

            public Label GetDateView () {
                Label label = new Label {
                    FontSize = ViewHelper.GetFontSize (13),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    TextColor = ViewHelper.GetUnActiveColor (),
                };
                // BillDate is formatted as year-month-day from the first entry bound above.
                label.SetBinding (Label.TextProperty, new Binding ("BillDate", stringFormat: "{0:yyyy-MM-dd}"));
                return label;
            }

            public Label GetShowInfoLabel () {
                Label label = new Label {
                    FontSize = ViewHelper.GetFontSize (13),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = ViewHelper.GetErrorColor ()
                };
                label.SetBinding (Label.TextProperty, new Binding ("ShowInfo"));
                return label;
            }

            public View GetSeeMoreView () {
                Label label = new Label {
                    FontSize = ViewHelper.GetFontSize (13),
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = ViewHelper.GetMainColor (),
                    Text = LanvivexTranslate.Wbp2001.查看更多
                };
                // The detail page receives the card's title and the full list, not just the first
                // entry shown on the card, and is pushed through the static view model.
                label.OnTapped (async (s, e) => {
                    await Wbp2001TodoPage.ViewModel.PushAsync (new Wbp2001ToDoDetailPage (Wbp2001TodoPage.ViewModel, Title, Items));
                });
                return label;
            }
        }

        /// <summary>
        /// An empty list leaves its block without children while the other blocks keep their call,
        /// purchase, other order.
        /// </summary>
        public void AddTodoItems () {
            if (ViewModel.TodoCallItems.HasItem ()) {
                TodoItem item = new TodoItem ("icon_jiaohuo.png", LanvivexTranslate.Wbp2001.叫貨事項, ViewModel.TodoCallItems);
                TodoCallBlock.Children.Add (item);
            }
            if (ViewModel.TodoPurchaseItems.HasItem ()) {
                TodoItem item = new TodoItem ("icon_caigou.png", LanvivexTranslate.Wbp2001.採購事項, ViewModel.TodoPurchaseItems);
                TodoPurchaseBlock.Children.Add (item);
            }
            if (ViewModel.TodoOtherItems.HasItem ()) {
                TodoItem item = new TodoItem ("icon_diaopei.png", LanvivexTranslate.Wbp2001.其他事項, ViewModel.TodoOtherItems);
                TodoOtherBlock.Children.Add (item);
            }
        }

        /// <summary>
        /// The lists are reloaded first, then the blocks are cleared and rebuilt, so the old cards
        /// stay visible while GetTodoList is awaited.
        /// </summary>
        public async Task OnRefresh () {
            await ViewModel.GetTodoList (false);
            TodoCallBlock.Children.Clear ();
            TodoPurchaseBlock.Children.Clear ();
            TodoOtherBlock.Children.Clear ();
            AddTodoItems ();
        }
    }
}
