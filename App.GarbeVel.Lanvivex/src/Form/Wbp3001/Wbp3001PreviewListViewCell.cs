/*
 * Preview list row for one detail item. Render builds the name, a secondary label and two
 * alternative quantity rows: one with unit price and one without. SetExtendVisible later shows
 * exactly one of them depending on the item's K1dt302 flag. Render must run before
 * SetExtendVisible, because the two row properties are only assigned there.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex2.Service.Form.Bill3001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001
{
    public class Wbp3001PreviewListViewCell : Function.BillListViewCell.BillPreviewListViewCell<
        Wbp3001,
        Wbp3001AppGetResourceOutputModel,
        Wbw3001Wbik1mf,
        Wbw3001Wbik1dt,
        Wbw3001InputModel,
        Wbw3001OutputModel,
        Wbp3001AppOnePageOutputModel>
    {
        public Wbp3001PreviewListViewCell(
            IPageHelper page,
            Wbp3001 billForm,
            Wbp3001AppGetResourceOutputModel res)
            : base(page, billForm, res, true)
        {

        }

        /// <summary>
        /// The two rows are kept so SetExtendVisible can toggle them after Render.
        /// </summary>
        StackLayout OrderRow { get; set; }
        StackLayout FreeOrderRow { get; set; }

        protected override void Render(StackLayout wrapper)
        {
            var container = ViewHelper.GetItemRowContainer1();

            container.AddItemRow1(BillForm.Resource, nameof(Wbw3001Wbik1dt.K1dt002), TextColorType.TEXT);
            container.AddItemRow1Small(BillForm.Resource, nameof(Wbw3001Wbik1dt.K1dt003), TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);

            OrderRow = ViewHelper.GetItemRowUnitPriceAndQuality(
                BillForm.Resource,
                nameof(Wbw3001Wbik1dt.K1dt201),
                nameof(Wbw3001Wbik1dt.K1dt005),
                nameof(Wbw3001Wbik1dt.K1dt102));

            // Alternative row without a unit price, shown instead of OrderRow for items flagged 1.
            FreeOrderRow = ViewHelper.GetItemRowEmptyAndQuality(
                BillForm.Resource,
                nameof(Wbw3001Wbik1dt.K1dt005),
                nameof(Wbw3001Wbik1dt.K1dt102));

            container.Children.Add(OrderRow);
            container.Children.Add(FreeOrderRow);

            wrapper.AddItemImageRows1(container, CurrentPage);
        }

        /// <summary>
        /// Returns true only if at least one visibility actually flipped. For example, with K1dt302
        /// = 1, OrderRow visible and FreeOrderRow hidden, both change and the result is true;
        /// calling again returns false.
        /// </summary>
        protected override bool SetExtendVisible(
            BillCartChangeBy changeBy,
            Wbw3001Wbik1dt item)
        {
            var changed = false;

            // Any K1dt302 value other than 1, including 0, takes the priced-row branch.
            if (item.K1dt302 == 1)
            {
                if (OrderRow.IsVisible)
                {
                    changed = true;
                    OrderRow.IsVisible = false;
                }
                if (FreeOrderRow.IsVisible == false)
                {
                    changed = true;
                    FreeOrderRow.IsVisible = true;
                }
            }
            else
            {
                if (OrderRow.IsVisible == false)
                {
                    changed = true;
                    OrderRow.IsVisible = true;
                }
                if (FreeOrderRow.IsVisible)
                {
                    changed = true;
                    FreeOrderRow.IsVisible = false;
                }
            }

            return changed;
        }
    }
}
