/*
 * A read-only row cell shared by the Wbp3007 preview and confirm pages. Render stacks K1dt002,
 * then K1dt003 in grey, then a unit-price and quality line made from K1dt201, K1dt005 and K1dt101.
 * It then places the container with the row images into the wrapper.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3007
{
    public class Wbp3007PreviewListViewCell : BillPreviewListViewCell<
        Wbp3007,AppGetResourceOutputModel,Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3007PreviewListViewCell(IPageHelper page, Wbp3007 billForm, AppGetResourceOutputModel res) : base(page, billForm, res) { }

        protected override void Render(StackLayout wrapper)
        {
            var container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container, BillForm.Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);
            ViewHelper.AddItemRow1Small(container, BillForm.Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT);
            ViewHelper.AddItemRowUnitPriceAndQuality(container, BillForm.Resource,"K1dt201","K1dt005","K1dt101");

            // Adds a right-aligned row styled like detail rows; nothing is put into it here.
            var rowRight = new StackLayout();
            rowRight.StyleDetailRowView1();
            rowRight.HorizontalOptions = LayoutOptions.End;
            container.Children.Add(rowRight);

            ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);
        }

    }
}
