/*
 * Preview list cell for Wbp3010 detail lines. Render lays out the name, number and K1dt101 rows,
 * plus an optional K1dt102 label. SetExtendStyle then recolors that label whenever K1dt101 and
 * K1dt102 differ, and the shared label field links the two methods.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using _ = Winton.Lanvivex.Service.Pcl._;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3010
{
    public class Wbp3010PreviewListViewCell : BillPreviewListViewCell<
        global::App.GarbeVel.Lanvivex.Form.Wbp3010.Wbp3010,
        Wbp3010AppGetResourceOutputModel,
        Wbik1mf,
        Wbp3010AppDetailModel,
        Wbp3010InputModel,
        Wbp3010OutputModel,
        Wbp3010AppOnePageOutputModel>
    {
        public Wbp3010PreviewListViewCell(
            IPageHelper page,
            Wbp3010 billForm,
            Wbp3010AppGetResourceOutputModel res) : base(page, billForm, res, true)
        {
        }

        /// <summary>
        /// Set only when K1dt102 is visible. Otherwise it stays null, and SetExtendStyle skips
        /// recoloring.
        /// </summary>
        Label LblK1dt102;

        protected override void Render(StackLayout wrapper)
        {
            var wrapper1 = ViewHelper.GetItemRowContainer1();
            // 貨品
            wrapper1.AddItemRow1(BillForm.Resource, _.Model.Wbik1dt.K1dt002, TextColorType.TEXT, ViewFieldType.TEXT);

            //品號
            wrapper1.AddItemRow1Small(BillForm.Resource, _.Model.Wbik1dt.K1dt003, TextColorType.UNACTIVE, ViewFieldType.TEXT);

            // GetNameColonValue can return null. An empty StackLayout then takes its place, so the
            // row is still added.
            var wrapper3 = ViewHelper.GetItemRowUnitPriceWhateverView(BillForm.Resource, BillForm.GetNameColonValue(BillForm.Resource, _.Model.Wbik1dt.K1dt101, LayoutOptions.End) ?? new StackLayout());
            // Padding is set to zero after the row is created.
            wrapper3.Padding = 0;
            wrapper1.Children.Add(wrapper3);

            //可撥數量 未驗數量
            var wrapper2 = new StackLayout();
            wrapper2.StyleItemRow1();
            wrapper2.HorizontalOptions = LayoutOptions.End;

            // When K1dt102 is hidden, wrapper2 is still added but stays empty.
            if (BillForm.Resource.IsVisible(nameof(Wbik1dt.K1dt102)))
            {
                wrapper2.Children.Add(ViewHelper.GetLabelSmall(BillForm.Resource.GetName(nameof(Wbik1dt.K1dt102)) + ":", LayoutOptions.End, TextColorType.UNACTIVE, 1));
                LblK1dt102 = ViewHelper.GetFormValueLabel1Small(nameof(Wbik1dt.K1dt102), ViewFieldType.QUALITY, TextColorType.UNACTIVE, 1);
                wrapper2.Children.Add(LblK1dt102);
            }

            wrapper1.Children.Add(wrapper2);

            ViewHelper.AddItemImageRows1(wrapper, wrapper1, CurrentPage);
        }

        protected override void SetExtendStyle(BillCartChangeBy changeBy, Wbp3010AppDetailModel item)
        {
            // For example, K1dt101 = 5 and K1dt102 = 3 give the error color, while equal values
            // give the inactive color. changeBy is not consulted.
            var newColor = item.K1dt101 != item.K1dt102 ? ViewHelper.GetErrorColor() : ViewHelper.GetUnActiveColor();
            // Assigns the color only when it changes and the label exists.
            if (LblK1dt102 != null && LblK1dt102.TextColor != newColor)
            {
                LblK1dt102.TextColor = newColor;
            }
        }
    }
}
