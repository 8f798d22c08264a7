/*
 * Renders one read-only detail line on the confirmation page. It shows the item name, a secondary
 * text and a combined unit-price and quantity row, where the quantity is K1dt103, then places the
 * item image.
 */
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xamarin.Forms;
using Winton.Core.App;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008ConfirmListViewCell : BillPreviewListViewCell<Wbp3008, Wbp3008AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, Wbw3008OutputModel, Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008ConfirmListViewCell(IPageHelper page, Wbp3008 billForm, Wbp3008AppGetResourceOutputModel res) : base(page, billForm, res, true)
        {

        }

        protected override void Render(StackLayout wrapper)
        {
            var itemContainer = ViewHelper.GetItemRowContainer1();
            itemContainer.AddItemRow1(BillForm.Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);
            itemContainer.AddItemRow1(BillForm.Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT);
            // A single row carries the unit price from K1dt201 and K1dt005 together with the
            // K1dt103 quantity, with no editing control.
            itemContainer.AddItemRowUnitPriceAndQuality(BillForm.Resource, "K1dt201", "K1dt005", "K1dt103");

            ViewHelper.AddItemImageRows1(wrapper, itemContainer, CurrentPage);
        }
    }
}
