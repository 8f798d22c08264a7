/*
 * Builds one Wbp3010 cart detail line in two steps. A first row holds two resource-bound text
 * fields and, when one is returned, a view for K1dt101. That row is wrapped with item images, and
 * a unit-price and quantity editor is placed beneath it.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3010
{
    /// <summary>
    /// Cart detail line: name, spec, the original quantity K1dt101, and a unit-price and quantity
    /// editor.
    /// </summary>
    public class Wbp3010CartDetailViewCell : BillCartDetailViewCell<Wbp3010,
        Wbp3010AppGetResourceOutputModel,
        Wbik1mf, Wbp3010AppDetailModel,
        Wbp3010InputModel, Wbp3010OutputModel,
        Wbp3010AppOnePageOutputModel>
    {
        public Wbp3010CartDetailViewCell(Winton.Core.App.IPageHelper page, Wbp3010 billForm, Wbp3010AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var row1 = ViewHelper.GetItemRowContainer1();
            row1.AddItemRow1(Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT, 0);
            row1.AddItemRow1Small(Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT);
            // GetNameColonValue returns null when K1dt101 is hidden, and then no child is added.
            var k1dt101View = BillForm.GetNameColonValue(Resource, "K1dt101", LayoutOptions.Start);
            if (k1dt101View != null)
            {
                row1.Children.Add(k1dt101View);
            }
            // The row is wrapped only after all its children are added, so K1dt101 is included
            // when present.
            wrapper.AddItemImageRows1(row1, CurrentPage);
            // Added after the image rows, so the editor always appears below them in the wrapper.
            wrapper.AddItemRowUnitPriceQualityView(this, CurrentPage, Resource, Options);
        }
    }
}
