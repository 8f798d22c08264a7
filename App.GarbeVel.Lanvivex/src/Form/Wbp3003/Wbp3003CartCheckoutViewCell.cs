/*
 * Renders one cart checkout cell for a Wbp3003 line. The cell has a name row, showing the total
 * and K1dt005, above a row of three unit editors for L, M and S. Render builds the views and keeps
 * the three unit rows in fields. SetExtendVisible later asks the Wbp3003 form which rows apply to
 * the bound item and toggles them, so it only has an effect once Render has filled those fields.
 */
using Winton.Lanvivex.Service.Pcl;
using Winton.Core.App;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Apos.Service.Pcl.Function;
using Winton.Lanvivex.Service.Model;
using Winton.Core;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003;

namespace App.GarbeVel.Lanvivex.Form.Wbp3003
{
    public class Wbp3003CartCheckoutViewCell : BillCartCheckoutViewCell<Wbp3003, Wbp3003AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        /// <summary>
        /// Assigned by AddUnitQualityRow and null until Render has run, which is why
        /// SetExtendVisible checks each one for null.
        /// </summary>
        private StackLayout LUnitQuality;
        private StackLayout MUnitQuality;
        private StackLayout SUnitQuality;

        public Wbp3003CartCheckoutViewCell(IPageHelper page, Wbp3003 billForm, Wbp3003AppGetResourceOutputModel res, QualityViewOptions options)
            : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            // The order sets the layout: the name and total row sits above the unit row in
            // wrapper.
            AddNameQualityRow(wrapper, this, CurrentPage, Resource, Options);
            AddUnitQualityRow(wrapper);
        }

        protected override void SetExtendVisible(Wbik1dt item)
        {
            // Each flag comes from the form, so the choice between total entry and unit entry
            // lives in one place; a null item hides all three rows.
            bool
                lu = BillForm.IsLUnitVisible(item),
                mu = BillForm.IsMUnitVisible(item),
                su = BillForm.IsSUnitVisible(item);

            // IsVisible is assigned only when it differs from the value wanted.
            if (LUnitQuality != null && LUnitQuality.IsVisible != lu)
                LUnitQuality.IsVisible = lu;
            if (MUnitQuality != null && MUnitQuality.IsVisible != mu)
                MUnitQuality.IsVisible = mu;
            if (SUnitQuality != null && SUnitQuality.IsVisible != su)
                SUnitQuality.IsVisible = su;
        }

        private void AddNameQualityRow(StackLayout wrapper, ViewCell cell, IPageHelper page, IAppResourceModel resource, QualityViewOptions options)
        {
            // Builds a row with the truncating name label at the start, then the total caption and
            // value, then K1dt005, both at End.
            StackLayout row = new StackLayout();
            row.StyleItemQualityView2();

            // (start)货品名称 (center)数量:x (end)批号
            string name = Wbik1dt.Field.K1dt002;
            string quality = Wbik1dt.Field.K1dt101;
            string lot = Wbik1dt.Field.K1dt005;

            var labelGoodName = ViewHelper.GetLabelBind(name, ViewFieldType.STRING, null, TextColorType.TEXT);
            // 控制长度，避免影响其他两个
            labelGoodName.LineBreakMode = LineBreakMode.TailTruncation;
            labelGoodName.HorizontalOptions = LayoutOptions.StartAndExpand;
            row.Children.Add(labelGoodName);
            // GetNameColonValue returns null when the total field is hidden, and then nothing is
            // added to the row.
            var totalView = GetNameColonValue(Resource, quality, LayoutOptions.End, TextColorType.ERROR);
            if (totalView != null)
                row.Children.Add(totalView);

            row.Children.Add(ViewHelper.GetLabelBind(lot, ViewFieldType.TEXT, LayoutOptions.End, TextColorType.ERROR));
            wrapper.Children.Add(row);
        }

        private void AddUnitQualityRow(StackLayout wrapper)
        {
            StackLayout row = new StackLayout();
            row.StyleItemQualityView1();

            // Each unit row pairs a plain K1dt011 to K1dt013 field with its n count. Keeping the
            // references lets SetExtendVisible hide or show a row without rebuilding it.
            LUnitQuality = GetUnitQuality(Wbik1dt.Field.K1dt011, Wbik1dt.Field.K1dt011n);
            MUnitQuality = GetUnitQuality(Wbik1dt.Field.K1dt012, Wbik1dt.Field.K1dt012n);
            SUnitQuality = GetUnitQuality(Wbik1dt.Field.K1dt013, Wbik1dt.Field.K1dt013n);

            row.Children.Add(LUnitQuality);
            row.Children.Add(MUnitQuality);
            row.Children.Add(SUnitQuality);
            wrapper.Children.Add(row);
        }

        private StackLayout GetUnitQuality(string unitField, string QualityField)
        {
            StackLayout row = new StackLayout();
            row.StyleItemRow1();
            row.Spacing = 0;
            // The 20 left padding indents the unit rows under the name row, and zero spacing keeps
            // the unit, colon and count next to each other.
            row.Padding = new Thickness(20, 0, 0, 0);
            row.Children.Add(ViewHelper.GetLabelBind(unitField, ViewFieldType.TEXT, LayoutOptions.Start, TextColorType.UNACTIVE));
            row.Children.Add(ViewHelper.GetLabel(":", LayoutOptions.Start, TextColorType.UNACTIVE));
            row.Children.Add(ViewHelper.GetLabelBind(QualityField, ViewFieldType.QUALITY, LayoutOptions.Start, TextColorType.TEXT));
            return row;
        }

        public static StackLayout GetNameColonValue(IAppResourceModel resource, string field, LayoutOptions? horizontalOptions = null, TextColorType fieldColorQuality = TextColorType.UNACTIVE)
        {
            // Static, so it needs no cell instance. The row is styled before the visibility check,
            // yet a hidden field still returns null. When horizontalOptions is given, it applies
            // to both the row and the caption label.
            StackLayout row = new StackLayout();
            row.StyleItemRow1();

            if (horizontalOptions.HasValue)
            {
                row.HorizontalOptions = horizontalOptions.Value;
            }

            // 不可见
            if (!resource.IsVisible(field))
            {
                return null;
            }

            // The caption is resource.GetName plus a colon. The value is bound as QUALITY and
            // coloured by fieldColorQuality, which AddNameQualityRow passes as ERROR.
            row.Children.Add(ViewHelper.GetLabel(resource.GetName(field) + ":", horizontalOptions, TextColorType.UNACTIVE));
            row.Children.Add(ViewHelper.GetFormValueLabel1(field, ViewFieldType.QUALITY, fieldColorQuality));

            return row;
        }

    }
}
