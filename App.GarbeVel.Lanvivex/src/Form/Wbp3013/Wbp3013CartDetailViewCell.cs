/*
 * Draws one Wbp3013 cart detail row on the generic cart detail cell, using whichever quantity
 * options the caller passes. Edits in its quantity control therefore run that options object's
 * SetQuality handler.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3013
{
    public class Wbp3013CartDetailViewCell :
        Function.BillListViewCell.BillCartDetailViewCell<Wbp3013, AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt, Winton.Lanvivex.Service.Pcl.BillInputModel, Winton.Lanvivex.Service.Pcl.BillOutputModel, Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3013CartDetailViewCell(IPageHelper page, Wbp3013 billForm, AppGetResourceOutputModel res, Function.Views.QualityViewOptions options)
            : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var itemContainer = ViewHelper.GetItemRowContainer1();

            // Both text rows go into a separate container at positions 0 and 1. AddItemImageRows1
            // then places that container with the image into the wrapper, and the unit price and
            // quantity control is appended after it.
            ViewHelper.AddItemRow1(itemContainer, this.Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT, 0);
            ViewHelper.AddItemRow1Small(itemContainer, this.Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
            ViewHelper.AddItemImageRows1(wrapper, itemContainer, this.CurrentPage);
            ViewHelper.AddItemRowUnitPriceQualityView(wrapper, this, this.CurrentPage, this.Resource, this.Options);
        }
    }
}
