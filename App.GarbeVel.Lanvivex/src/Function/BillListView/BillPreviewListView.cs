/*
 * Shows a bill's detail lines in a list from ViewHelper.GetListView1, using the row template from
 * the supplied factory, and optionally adds a header and footer view.
 */
using System;
using System.Collections.ObjectModel;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl;
using App.GarbeVel.Lanvivex.Function.Views;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.BillListView
{
    public class BillPreviewListView<TDetail> : ContentView where TDetail : IBillWbik1dt
    {
        public ListView ListInstance { get; set; }

        public BillPreviewListView(
            ObservableCollection<TDetail> items,
            Func<DataTemplate> getDataTemplate)
        {
            this.ListInstance = global::App.GarbeVel.Lanvivex.ViewHelper.GetListView1();
            this.ListInstance.ItemsSource = items;
            this.ListInstance.ItemTemplate = getDataTemplate();
            this.Content = ListInstance;
        }

        /// <summary>
        /// Passing null leaves any existing header in place instead of clearing it.
        /// </summary>
        public void SetHeader(View header)
        {
            if (header == null)
            {
                return;
            }
            this.ListInstance.Header = header;
        }

        /// <summary>
        /// Passing null leaves any existing footer in place instead of clearing it.
        /// </summary>
        public void SetFooter(View footer)
        {
            if (footer == null)
            {
                return;
            }
            this.ListInstance.Footer = footer;
        }
    }
}
