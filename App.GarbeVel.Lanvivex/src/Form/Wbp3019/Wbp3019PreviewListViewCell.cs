/*
 * Draws one read-only detail row on the Wbp3019 preview page. It shows the K1dt002 and K1dt003
 * text, then the unit price K1dt201 with K1dt005 and quantity K1dt101, and finally the image row.
 * Values are read through base.BillForm.Resource, not the res argument the constructor receives.
 */
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3019
{
    public class Wbp3019PreviewListViewCell :
        Function.BillListViewCell.BillPreviewListViewCell<Wbp3019, Wbp3019AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt, Winton.Lanvivex.Service.Pcl.BillInputModel, Winton.Lanvivex.Service.Pcl.BillOutputModel, Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3019PreviewListViewCell(Winton.Core.App.IPageHelper page, Wbp3019 billForm, Wbp3019AppGetResourceOutputModel res)
            : base(page, billForm, res, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var itemContainer = ViewHelper.GetItemRowContainer1();

            // Positions 0 and 1 fix the order of the two text rows. AddItemImageRows1 comes last
            // so that it places the container once all its rows are in.
            ViewHelper.AddItemRow1(itemContainer, base.BillForm.Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT, 0);
            ViewHelper.AddItemRow1Small(itemContainer, base.BillForm.Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
            ViewHelper.AddItemRowUnitPriceAndQuality(itemContainer, base.BillForm.Resource, "K1dt201", "K1dt005", "K1dt101");

            var summaryContainer = new StackLayout();
            {
                summaryContainer.StyleDetailRowView1();
                summaryContainer.HorizontalOptions = LayoutOptions.End;
            }
            itemContainer.Children.Add(summaryContainer);

            ViewHelper.AddItemImageRows1(wrapper, itemContainer, this.CurrentPage);

        }
    }
}
