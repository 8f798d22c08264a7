/*
 * A cart list cell for Wbp3007 rows. Render builds a text container with K1dt002 as the main line
 * and K1dt003 small and greyed, then places it with the row images into the wrapper. Last, it
 * appends a unit-price row whose quality editor is driven by the options from
 * Wbp3007.GetQualityOptions, so edits there run the form's SetQuality handler.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3007
{
    public class Wbp3007CartDetailViewCell : BillCartDetailViewCell<
        Wbp3007, AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {

        public Wbp3007CartDetailViewCell(IPageHelper page, Wbp3007 billForm, AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options) { }

        protected override void Render(StackLayout wrapper)
        {
            var container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container, Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);
            ViewHelper.AddItemRow1Small(container, Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT);
            ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);
            ViewHelper.AddItemRowUnitPriceQualityView(wrapper, this, CurrentPage, Resource, Options);

        }

    }
}
