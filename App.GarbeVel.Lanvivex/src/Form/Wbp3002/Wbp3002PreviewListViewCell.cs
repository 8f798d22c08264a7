/*
 * Renders one detail line read-only for the Wbp3002 preview and confirm pages. It shows K1dt002
 * and K1dt003, then a combined row of K1dt201, K1dt005 and K1dt101, then K1dt502 and K1dt503. The
 * images are added around the container last. Unlike the cart detail cell, it has no editors or
 * callbacks, so nothing here writes to the line.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3002
{
    public class Wbp3002PreviewListViewCell : BillPreviewListViewCell<
        Wbp3002,
        Wbp3002AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf,
        Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3002PreviewListViewCell(IPageHelper page, Wbp3002 billForm, Wbp3002AppGetResourceOutputModel res)
            : base(page, billForm, res, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {

            // 商品編號跟名稱
            var container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container, BillForm.Resource, nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt002), TextColorType.TEXT, ViewFieldType.TEXT);
            ViewHelper.AddItemRow1Small(container, BillForm.Resource, nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt003), TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);

            ViewHelper.AddItemRowUnitPriceAndQuality(container, BillForm.Resource, nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt201), nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt005), nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt101));
            // These two rows use the overload without the resource, unlike the rows above. They
            // show the fields that the cart cell's selector and editor fill in.
            ViewHelper.AddItemRow1Small(container, nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt502), TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
            ViewHelper.AddItemRow1Small(container, nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt503), TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);

            ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);
        }
    }
}
