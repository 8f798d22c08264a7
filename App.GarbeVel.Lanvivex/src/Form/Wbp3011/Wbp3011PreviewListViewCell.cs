/*
 * Preview cell for Wbp3011 detail lines. Render stacks K1dt002, K1dt003, a unit-price and K1dt101
 * row, K1dt502 and an audit row holding K1dt503 and K1dt104, then wraps them with the item image.
 * The audit row is kept in a field so SetExtendVisible can show it only when the item's K1dt702
 * has a value, and report whether visibility changed. Which rows appear is decided from resource
 * visibility once, at render time; the values come from bindings on the K1dt fields.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3011;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3011
{
    public class Wbp3011PreviewListViewCell : BillPreviewListViewCell<Wbp3011,
        Wbp3011AppGetResourceOutputModel,
        Wbik1mf, Wbik1dt,
        BillInputModel, BillOutputModel, Wbp3011AppOnePageOutputModel>
    {
        /// <summary>
        /// Null until Render runs, which is why SetExtendVisible checks it before use.
        /// </summary>
        private StackLayout AuditRow;

        public Wbp3011PreviewListViewCell(IPageHelper page, Wbp3011 billForm
            , Wbp3011AppGetResourceOutputModel res) :
                base(page, billForm, res, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var rightRow = ViewHelper.GetItemRowContainer1();
            rightRow.AddItemRow1(BillForm.Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT, 0);
            rightRow.AddItemRow1Small(BillForm.Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT);
            AddItemRowUnitPriceAndQuality(rightRow, BillForm.Resource);
            rightRow.AddItemRow1Small("K1dt502", TextColorType.UNACTIVE, ViewFieldType.TEXT);
            // The row is kept in the field before it is added, so SetExtendVisible can toggle its
            // visibility later without searching the children.
            AuditRow = AddK1dt503K1dt104Row(rightRow, BillForm.Resource);
            rightRow.Children.Add(AuditRow);
            wrapper.AddItemImageRows1(rightRow, CurrentPage);
        }

        protected override bool SetExtendVisible(BillCartChangeBy changeBy, Wbik1dt item)
        {
            bool changed = false;
            if (AuditRow != null)
            {
                // The test is true when visibility disagrees with K1dt702. For example, a visible
                // row with K1dt702 null makes both sides true, so the row is hidden and changed
                // becomes true.
                if (AuditRow.IsVisible == !item.K1dt702.HasValue)
                {
                    changed = true;
                    AuditRow.IsVisible = item.K1dt702.HasValue;
                }
            }
            return changed;
        }

        public void AddItemRowUnitPriceAndQuality(StackLayout wrapper, IAppResourceModel resource)
        {
            var infoRow = new StackLayout();
            infoRow.StyleItemRow1();
            // priceView may be null, in which case the row carries only the K1dt101 part.
            var priceView = resource.GetUnitPriceView("K1dt201", "K1dt005");
            if (priceView != null)
            {
                infoRow.Children.Add(priceView);
            }
            if (resource.IsVisible("K1dt101"))
            {
                var labelOriginalQuality = ViewHelper.GetLabelSmall(resource.GetName("K1dt101") + "：", LayoutOptions.End, TextColorType.UNACTIVE);
                labelOriginalQuality.LineBreakMode = LineBreakMode.TailTruncation;
                infoRow.Children.Add(labelOriginalQuality);
                infoRow.Children.Add(ViewHelper.GetLabelBindSmall("K1dt101", ViewFieldType.QUALITY, null, TextColorType.UNACTIVE));
            }
            // The row is added only when it got at least one child, so no empty row appears when
            // both parts are hidden.
            if (priceView != null || resource.IsVisible("K1dt101"))
            {
                wrapper.Children.Add(infoRow);
            }
        }

        /// <summary>
        /// Returns the row instead of adding it to wrapper, so Render can keep a reference and add
        /// it itself.
        /// </summary>
        public StackLayout AddK1dt503K1dt104Row(StackLayout wrapper, IAppResourceModel resource)
        {
            var infoRow = new StackLayout();
            infoRow.StyleItemRow1();
            if (resource.IsVisible("K1dt503"))
            {
                infoRow.Children.Add(GetItemK1dt503());
            }
            // The 核定量 label and the K1dt104 value are always added; only K1dt503 depends on
            // resource visibility.
            var labelApprove = ViewHelper.GetLabelSmall(LanvivexTranslate.Wbp3011.核定量 + "：", LayoutOptions.End, TextColorType.UNACTIVE);
            labelApprove.LineBreakMode = LineBreakMode.TailTruncation;
            infoRow.Children.Add(labelApprove);
            var label = ViewHelper.GetLabelBindSmall("K1dt104", ViewFieldType.QUALITY, null, TextColorType.ERROR);
            infoRow.Children.Add(label);
            return infoRow;
        }

        public StackLayout GetItemK1dt503()
        {
            var root = new StackLayout();
            root.StyleItemQualityView1();
            root.HorizontalOptions = LayoutOptions.StartAndExpand;

            var label = ViewHelper.GetLabelBindSmall("K1dt503", ViewFieldType.STRING, null, TextColorType.UNACTIVE);
            root.Children.Add(label);
            return root;
        }
    }
}
