/*
 * Lists one group of to-do items passed in by the caller, drawing each with a Wbp2001TodoCell, and
 * supports pull-to-refresh. On refresh the view model reloads its to-do lists. The page then picks
 * the group to show again by comparing its Title with the translated group names.
 */
using System.Collections.Generic;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.ViewModels;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp2001
{
    public class Wbp2001ToDoDetailPage : LanvivexBaseContentPage
    {
        public Wbp2001ToDoDetailPage(Wbp2001 viewModel, string title, List<Wbp2001Todo> items)
        {
            ViewModel = viewModel;
            Items = items;
            Title = title;

            MainLayout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    ViewHelper.GetHeaderRow3(
                        this,
                        title,
                        OnPageBack
                        ),
                    GetBody(),
                }
            };
            this.WrapperMainLayout(MainLayout);
        }

        public Wbp2001 ViewModel { get; set; }
        public MainViewModel MainViewModel { get; set; }
        public List<Wbp2001Todo> Items { get; set; }
        protected StackLayout MainLayout { get; set; }
        protected ListView ToDoListView { get; set; }

        protected View GetBody()
        {
            var layout = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
            };

            ToDoListView = ViewHelper.GetListView1();
            ToDoListView.ItemsSource = this.Items;
            ToDoListView.IsPullToRefreshEnabled = true;
            // EndRefresh is called only after the reload finishes; without it the pull-to-refresh
            // indicator would keep spinning.
            ToDoListView.RefreshCommand = new Command(async () =>
            {
                await OnRefresh();
                ToDoListView.EndRefresh();
            });
            ToDoListView.ItemTemplate = GetListViewItemTemplate();
            ToDoListView.Margin = new Thickness(0, 8, 0, 0);
            layout.Children.Add(ToDoListView);

            return layout;
        }

        public async System.Threading.Tasks.Task OnRefresh()
        {
            await ViewModel.GetTodoList(false);
            Items = (Title == LanvivexTranslate.Wbp2001.叫貨事項) ? ViewModel.TodoCallItems : (Title == LanvivexTranslate.Wbp2001.採購事項) ? ViewModel.TodoPurchaseItems : ViewModel.TodoOtherItems;
            // ItemsSource is assigned again because Items now refers to a list taken from the view
            // model, not the one given to the constructor.
            ToDoListView.ItemsSource = Items;
        }

        protected DataTemplate GetListViewItemTemplate()
            => new DataTemplate(() =>
            {
                // Each cell shares this page's ViewModel, which supplies its message view, tap
                // tracking and read records.
                return new Wbp2001TodoCell(ViewModel);
            });
    }
}
