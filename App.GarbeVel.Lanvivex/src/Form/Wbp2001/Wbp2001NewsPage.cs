/*
 * Shows the news list under a header with a back action, using one Wbp2001NewsCell for each entry
 * in ViewModel.NewsItems. Tapping a cell marks its entry read in the shared NewsRecords, hands
 * that collection to AppReadRecordHelper.News and blackens the cell's dot. It also shows Bmsg009
 * in an alert when that text has content.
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
    public class Wbp2001NewsPage : LanvivexBaseContentPage
    {
        public Wbp2001NewsPage(Wbp2001 viewModel)
        {
            ViewModel = viewModel;
            BindingContext = viewModel;

            MainLayout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    ViewHelper.GetHeaderRow3(
                        this,
                        LanvivexTranslate.Wbp2001.最新消息,
                        OnPageBack
                        ),
                    GetBody(),
                }
            };
            this.WrapperMainLayout(MainLayout);
        }

        public Wbp2001 ViewModel { get; set; }
        protected StackLayout MainLayout { get; set; }
        protected ListView NewsListView { get; set; }

        protected View GetBody()
        {
            var layout = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
            };

            NewsListView = ViewHelper.GetListView1();
            NewsListView.ItemsSource = ViewModel.NewsItems;
            NewsListView.ItemTemplate = GetNewsListViewItemTemplate();
            NewsListView.Margin = new Thickness(0, 8, 0, 0);
            layout.Children.Add(NewsListView);

            return layout;
        }

        protected DataTemplate GetNewsListViewItemTemplate()
            => new DataTemplate(() =>
            {
                // Every cell gets the same ViewModel, so read state added here is what the cells
                // check in OnBindingContextChanged.
                var cell = new Wbp2001NewsCell(ViewModel);
                cell.View.OnTapped(async (s, e) =>
                {
                    // The item is read from the cell's binding context at tap time, so one handler
                    // keeps working as the cell shows different entries.
                    if (cell.BindingContext != null)
                    {
                        var item = (WpoBmsgPoco)cell.BindingContext;
                        // The Contains check keeps an id from being added twice when an entry is
                        // tapped again; the alert still runs on every tap.
                        if (!ViewModel.NewsRecords.Contains(item.Bmsg001))
                        {
                            ViewModel.NewsRecords.Add(item.Bmsg001);
                            AppReadRecordHelper.News = ViewModel.NewsRecords;
                            // Updated directly because the cell only recomputes its dot color when
                            // its binding context changes.
                            cell.ReadFrame.BackgroundColor = Color.Black;
                        }

                        if (item.Bmsg009.IsNotNullAndTrimEmpty())
                            await Alert(item.Bmsg009);
                    }
                });
                return cell;
            });

        async System.Threading.Tasks.Task NewsListView_ItemTapped(object arg, ItemTappedEventArgs e)
        {
            var model = (WpoBmsgPoco)e.Item;
            NewsListView.SelectedItem = null;
            await Alert(model.Bmsg009);
        }
    }
}
