/*
 * Builds the page from the caller's two code lists: sticker labels first, then one divider row,
 * then barcode labels, all in one padded stack that scrolls under a fixed header. The header row
 * shows billForm.Title and is handed OnPageBack for going back; the page keeps no state of its own
 * after construction.
 */
using System.Collections.Generic;
using App.GarbeVel.Lanvivex.ViewModels;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.BillPage
{
    /// <summary>
    /// Lists the sticker codes of a bill's lines and, below a line, their barcodes, under the
    /// bill's title.
    /// </summary>
    public class SerialNumberPage : LanvivexBaseContentPage
    {
        public SerialNumberPage(LanvivexViewModel billForm, List<string> stickers, List<string> barcodes)
        {
            // The header row below is the page's own top bar, so the platform navigation bar is
            // hidden.
            NavigationPage.SetHasNavigationBar(this, false);

            var list = new StackLayout { Padding = new Thickness(15, 10) };
            AddCodes(list, stickers);
            // The divider is added even when one or both lists are empty.
            list.Children.Add(ViewHelper.GetRowFrameLine());
            AddCodes(list, barcodes);

            WrapperMainLayout(new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    ViewHelper.GetHeaderRow3(this, billForm.Title, OnPageBack),
                    new ScrollView { Content = list, VerticalOptions = LayoutOptions.FillAndExpand }
                }
            });
        }

        /// <summary>
        /// Adds one label per code, in list order; an empty list adds nothing, and a null list
        /// throws at the foreach.
        /// </summary>
        private void AddCodes(StackLayout list, List<string> codes)
        {
            foreach (var code in codes)
            {
                list.Children.Add(ViewHelper.GetLabel(code));
            }
        }
    }
}
