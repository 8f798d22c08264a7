/*
 * Draws one Wbp3018 cart detail row on the generic cart detail cell. The quantity options come
 * from the caller, so edits in this row's quantity control run that object's SetQuality handler.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3018
{
    public class Wbp3018CartDetailViewCell :
        Function.BillListViewCell.BillCartDetailViewCell<Wbp3018, Wbp3018AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt, Winton.Lanvivex.Service.Pcl.BillInputModel, Winton.Lanvivex.Service.Pcl.BillOutputModel, Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3018CartDetailViewCell(IPageHelper page, Wbp3018 billForm, Wbp3018AppGetResourceOutputModel res, Function.Views.QualityViewOptions options)
            : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var itemContainer = ViewHelper.GetItemRowContainer1();

            // Text rows for K1dt002 and K1dt003 fill positions 0 and 1 of their own container.
            // AddItemImageRows1 then places that container beside the image in the wrapper, and
            // the unit price and quantity control comes last.
            ViewHelper.AddItemRow1(itemContainer, this.Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT, 0);
            ViewHelper.AddItemRow1Small(itemContainer, this.Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
            ViewHelper.AddItemImageRows1(wrapper, itemContainer, this.CurrentPage);
            ViewHelper.AddItemRowUnitPriceQualityView(wrapper, this, this.CurrentPage, this.Resource, this.Options);
        }
    }
}
