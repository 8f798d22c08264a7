/*
 * Renders each detail line of the Wbp3002 cart as a list cell. It shows the K1dt002 and K1dt003
 * rows, the images, and the unit price and value editor. After those come a tap selector that
 * writes K1dt502 and K1dt501 and a tap editor for K1dt503. The callbacks read the line from
 * BindingContext at tap time, so they still act on the right line after the cell is rebound.
 * SetExtendVisible shows the two extra rows only while the bound line's K1dt101 is above zero, and
 * reports whether any visibility changed.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3002
{
    public class Wbp3002CartDetailViewCell : BillCartDetailViewCell<
        Wbp3002,
        Wbp3002AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf,
        Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        /// <summary>
        /// Kept so that SetExtendVisible can toggle this row later; it stays null if
        /// GetItemTapSelectorRow returns null.
        /// </summary>
        public View k1dt502Row { get; set; }

        public View k1dt503Row { get; set; }

        public Wbp3002CartDetailViewCell(IPageHelper page, Wbp3002 billForm, Wbp3002AppGetResourceOutputModel res, QualityViewOptions options)
            : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            // 商品編號跟名稱
            var container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container, Resource, nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt002), TextColorType.TEXT, ViewFieldType.TEXT);
            ViewHelper.AddItemRow1Small(container, Resource, nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt003), TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);

            ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);
            ViewHelper.AddItemRowUnitPriceQualityView(wrapper, this, CurrentPage, Resource, Options);

            k1dt502Row = ViewHelper.GetItemTapSelectorRow(
                CurrentPage,
                Resource,
                nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt502),
                nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt501),
                Resource.Reasons,
                (selected) =>
                {
                    // Reads the bound line at tap time. If the cell has no bound line, it returns
                    // false and changes nothing.
                    var item = (BindingContext as Winton.Lanvivex.Service.Model.Wbik1dt);
                    if (item == null)
                        return false;

                    // The chosen entry from Resource.Reasons fills both fields: its Text goes into
                    // K1dt502 and its Value into K1dt501.
                    item.K1dt502 = selected.Text;
                    item.K1dt501 = selected.Value;
                    return true;
                }
            );
            if (k1dt502Row != null)
                wrapper.Children.Add(k1dt502Row);

            k1dt503Row = ViewHelper.GetItemTapEditorRow(
                CurrentPage,
                Resource,
                nameof(Winton.Lanvivex.Service.Model.Wbik1dt.K1dt503),
                () =>
                {
                    var item = (BindingContext as Winton.Lanvivex.Service.Model.Wbik1dt);
                    // With no bound line, the editor starts from an empty string.
                    if (item == null)
                        return "";
                    return item.K1dt503;
                },
                (k1dt503) =>
                {
                    var item = (BindingContext as Winton.Lanvivex.Service.Model.Wbik1dt);
                    if (item == null)
                        return false;

                    item.K1dt503 = k1dt503;
                    return true;
                }
            );
            if (k1dt503Row != null)
                wrapper.Children.Add(k1dt503Row);
        }

        protected override bool SetExtendVisible(BillCartChangeBy changeBy, Winton.Lanvivex.Service.Model.Wbik1dt item)
        {
            bool changed = false;
            // Both rows share one flag: they are visible only when a line is bound and its K1dt101
            // is above zero, so a line at zero hides them.
            var setVisible = (item != null && item.K1dt101.IsGreaterThanZero());
            // A row is assigned only when its state differs, so the method returns true only when
            // at least one row actually changed.
            if (k1dt502Row != null && k1dt502Row.IsVisible != setVisible)
            {
                k1dt502Row.IsVisible = setVisible;
                changed = true;
            }
            if (k1dt503Row != null && k1dt503Row.IsVisible != setVisible)
            {
                k1dt503Row.IsVisible = (item != null && item.K1dt101.IsGreaterThanZero());
                changed = true;
            }
            return changed;
        }
    }
}
