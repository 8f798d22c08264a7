/*
 * Cart page for the Wbp3003 form. Its custom header has a back button, a tap target that sets
 * K1dt401 on every item and refreshes checkout, and a search button. Its list templates create
 * Wbp3003CartDetailViewCell rows and checkout rows. The checkout body height grows linearly with
 * the number of checkout items.
 */
using System;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.BillListView;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003;

namespace App.GarbeVel.Lanvivex.Form.Wbp3003
{

    public class Wbp3003CartPage : BillCartPage<Wbp3003, Wbp3003AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
        BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3003CartPage(Wbp3003 billForm)
            : base(billForm)
        {
        }

        public Wbp3003CartPage(Wbp3003 billForm, string taskName, object taskData)
            : base(billForm, taskName, taskData)
        {
        }

        protected override View GetPageHeaderRow()
        {
            // Wires onDoInventory to the first icon, captioned with the 全盤 translation, and
            // OnSearch to the search icon.
            return GetHeaderRowBind2AddTitle2(this, BillForm,
                                              onDoInventory, "icon_yes.png",
                                              OnSearch, "icon_search.png", LanvivexTranslate.Wbp3003.全盤);
        }

        protected override DataTemplate GetDataTemplate()
        {
            // The factory runs once for each row the list creates, so every row gets its own cell
            // instance with the form's quality options.
            return new DataTemplate(() =>
                                    {
                                        return new Wbp3003CartDetailViewCell(this, this.BillForm, this.BillForm.Resource, this.BillForm.GetQualityOptions());
                                    });
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            return new DataTemplate(() =>
                                    {
                                        return new Wbp3003CartCheckoutViewCell(this, this.BillForm, this.BillForm.Resource, this.BillForm.GetQualityOptions());
                                    });
        }

        protected override double GetCartViewBodyHeight()
        {
            // Allows a fixed 80 units per checkout item: 5 items give 400, and an empty checkout
            // gives 0.
            return BillForm.CheckoutItems.Count*80;
        }

        /// <summary>
        /// Children in order: back button, a blank 53-wide image, the bound title, the tappable
        /// icon-and-caption group, and then the second icon button. BindingContext is set on the
        /// outer layout, so the title's "Title" binding resolves against context, which is the
        /// BillForm here.
        /// </summary>
        private StackLayout GetHeaderRowBind2AddTitle2(IPageHelper page, object context,
                                                       EventHandler even1, string icon1,
                                                       EventHandler even2, string icon2, string title2)
        {
            var firstLblTitle = ViewHelper.GetHeaderTitle("");

            firstLblTitle.SetBinding(Label.TextProperty, "Title");

            var lblTitle = ViewHelper.GetHeaderTitle(title2);
            lblTitle.HorizontalOptions = LayoutOptions.End;
            var stackLayout11 = new StackLayout()
                                {
                                    Spacing = 2,
                                    Orientation = StackOrientation.Horizontal,
                                };
            stackLayout11.Children.Add(ViewHelper.GetHeaderImageButton(icon1));
            stackLayout11.Children.Add(lblTitle);
            // The whole icon-and-caption group is the tap target, not just the icon.
            stackLayout11.OnTapped((s, e) =>
                                  {
                                      even1(s, e);
                                  });

            var imgV = ViewHelper.GetHeaderImageButton("");
            imgV.WidthRequest = 53;

            var stackLayout1 = new StackLayout() { Spacing = 0, BindingContext = context };
            stackLayout1.Children.Add(ViewHelper.GetHeaderBackButton(page, BillForm.PageBack));
            stackLayout1.Children.Add(imgV);
            stackLayout1.Children.Add(firstLblTitle);
            stackLayout1.Children.Add(stackLayout11);
            stackLayout1.Children.Add(ViewHelper.GetHeaderImageButton(icon2, even2));

            stackLayout1.StyleHeaderRow1();
            return stackLayout1;
        }

        /// <summary>
        /// Sets K1dt401 to true on every item of the form, then refreshes checkout. Detail-item
        /// appearing on the list is turned off first and turned back on 0.6 seconds later. The
        /// timer callback returns false, so it fires only once.
        /// </summary>
        private void onDoInventory(object sender, EventArgs e)
        {
            CartListView.IsEnableDetailItemAppearing = false;
            foreach (var item in this.BillForm.Items)
            {
                item.K1dt401 = true;
            }

            this.BillForm.RefreshCheckOut();
            Device.StartTimer(TimeSpan.FromSeconds(0.6), () =>
                                                          {
                                                              CartListView.IsEnableDetailItemAppearing = true;
                                                              return false;
                                                          });
        }
    }
}
