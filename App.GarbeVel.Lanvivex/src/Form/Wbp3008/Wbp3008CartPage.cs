/*
 * Shows the cart for this bill type. Each list row and each checkout row is a new cell built from
 * the form, its resource and a fresh set of quality options from the form. The separate checkout
 * list is switched off. Outside filter-result mode, the header offers back, search and an add
 * button that hands control to the form's add-item page.
 */
using System;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using Winton.Core.App;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008CartPage : BillCartPage<Wbp3008, Wbp3008AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, Wbw3008OutputModel, Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008CartPage(Wbp3008 billForm) : base(billForm)
        {
        }

        public Wbp3008CartPage(Wbp3008 billForm, string taskName, object taskData) : base(billForm, taskName, taskData)
        {
        }

        /// <summary>
        /// The factory runs once per realised row, and GetQualityOptions is called anew for each
        /// cell.
        /// </summary>
        protected override DataTemplate GetDataTemplate()
        {
            var result = new DataTemplate(() =>
            {
                return (new Wbp3008CartDetailViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions()));
            });

            return (result);
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            var result = new DataTemplate(() =>
            {
                return (new Wbp3008CartCheckoutViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions()));
            });

            return (result);
        }

        /// <summary>
        /// Returns false for every call, so the base page does not show the separate checkout list
        /// even though a checkout template exists.
        /// </summary>
        protected override bool IsDisplayCheckoutList()
        {
            var result = false;
            return (result);
        }

        protected override View GetPageHeaderRow()
        {
            // In filter-result mode the base header is used unchanged. Otherwise the custom header
            // below wires PageBack, OnSearch and OnAddItem to the three controls.
            var filter = IsFilterResultMode;
            if (filter)
            {
                return (base.GetPageHeaderRow());
            }
            var result = ViewHelper.GetHeaderRowBind2(this, BillForm, BillForm.PageBack, OnSearch, "icon_search.png", OnAddItem, "icon_new.png");
            return (result);
        }
        /// <summary>
        /// The async void signature fits the event handler delegate; the form builds and shows the
        /// add-item page.
        /// </summary>
        protected async void OnAddItem(Object sender, EventArgs args)
        {
            await BillForm.RenderAddItemPage();
        }
    }
}
