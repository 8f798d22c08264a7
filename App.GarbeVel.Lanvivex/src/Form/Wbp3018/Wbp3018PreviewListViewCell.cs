/*
 * Draws one read-only detail row shared by the Wbp3018 preview and confirm pages. It shows the
 * K1dt002 and K1dt003 text, then the unit price K1dt201 together with K1dt005 and quantity
 * K1dt101, and finally the image row. Field values are read through base.BillForm.Resource rather
 * than the res constructor argument.
 */
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3018
{
    public class Wbp3018PreviewListViewCell :
        Function.BillListViewCell.BillPreviewListViewCell<Wbp3018, Wbp3018AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt, Winton.Lanvivex.Service.Pcl.BillInputModel, Winton.Lanvivex.Service.Pcl.BillOutputModel, Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3018PreviewListViewCell(Winton.Core.App.IPageHelper page, Wbp3018 billForm, Wbp3018AppGetResourceOutputModel res)
            : base(page, billForm, res, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var itemContainer = ViewHelper.GetItemRowContainer1();

            // Positions 0 and 1 order the text rows. AddItemImageRows1 runs last, so it receives
            // the container after every row has been added.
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
