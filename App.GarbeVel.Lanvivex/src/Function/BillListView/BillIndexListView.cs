/*
 * Wraps the given page items in a pull-to-refresh list from ViewHelper.GetListView1, with an
 * 8-unit top margin.
 */
using System;
using System.Collections.ObjectModel;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl;
using App.GarbeVel.Lanvivex.Function.Views;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.BillListView
{
    public class BillIndexListView<TOnePageItem> : ContentView where TOnePageItem : IBillOnePageModel
    {
        public ListView ListInstance { get; set; }

        public BillIndexListView(
            ObservableCollection<TOnePageItem> items,
            Func<DataTemplate> getDataTemplate)
        {
            this.ListInstance = global::App.GarbeVel.Lanvivex.ViewHelper.GetListView1();
            this.ListInstance.ItemsSource = items;
            // The template factory is called only once, here, and the same template serves every
            // row. Refresh events are handled by whoever holds ListInstance.
            this.ListInstance.ItemTemplate = getDataTemplate();
            this.ListInstance.IsPullToRefreshEnabled = true;
            this.Content = ListInstance;
            this.Margin = new Thickness(0, 8, 0, 0);
        }
    }
}
