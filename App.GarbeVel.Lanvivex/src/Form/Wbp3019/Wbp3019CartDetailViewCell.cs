/*
 * Renders one Wbp3019 cart detail line with its K1dt002 text, a smaller K1dt003 line and item
 * images. Below these it adds a unit-price and quantity editor. The editor uses the quantity
 * options from GetQualityOptions, so changing the quantity here updates K1dt101 and K1dt202
 * through the form's handler.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
using Winton.Core.App;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3019
{
    public class Wbp3019CartDetailViewCell : BillCartDetailViewCell  <
        Wbp3019
        , Wbp3019AppGetResourceOutputModel
        , Wbik1mf
        , Wbik1dt
        , BillInputModel
        , BillOutputModel
        , BillOnePageModel
    >
    {
        public Wbp3019CartDetailViewCell(IPageHelper page, Wbp3019 billForm, Wbp3019AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options, true)
        {            
        }

        protected override void Render(StackLayout wrapper)
        {
            StackLayout container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container, Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);
            ViewHelper.AddItemRow1Small(container, Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
            // The text container is placed into the wrapper together with the image rows before
            // the quantity view, so the editor appears below the item description.
            ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);

            ViewHelper.AddItemRowUnitPriceQualityView(wrapper, this, CurrentPage, Resource, Options);
        }
    }
}
