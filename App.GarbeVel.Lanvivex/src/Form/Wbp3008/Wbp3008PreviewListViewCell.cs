/*
 * A preview row cell for Wbp3008 that, besides the name row and images, compares two counts per
 * row, K1dt102 and K1dt103. Render builds the rows and keeps references to the K1dt103 value label
 * and the audit row in fields. SetExtendStyle and SetExtendVisible then update those fields for
 * each item, and each guards against null before Render has set them. When the two counts differ,
 * the K1dt103 value turns to the error colour. While the previewed bill is in state 稽核中, the audit
 * row with K1dt504 and K1dt105 is also shown.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008PreviewListViewCell : BillPreviewListViewCell<Wbp3008, Wbp3008AppGetResourceOutputModel, Wbik1mf, Wbik1dt, Winton.Lanvivex.Service.Pcl.BillInputModel, Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008.Wbw3008OutputModel, Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008.Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008PreviewListViewCell(IPageHelper page, Wbp3008 billForm, Wbp3008AppGetResourceOutputModel res) : base(page, billForm, res)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container, BillForm.Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);
            
            AddItemRow_K1dt003K1dt102(container, BillForm.Resource);

            AddItemRowUnitPriceAndQuality(container, BillForm.Resource);

            
            // The audit row is always built and added, and SetExtendVisible later decides whether
            // it shows.
            AuditRow= AddAuditRow(container, BillForm.Resource);
            container.Children.Add(AuditRow);
            
            ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);
        }
        /// <summary>
        /// Set by Render; if it is still null, SetExtendVisible leaves visibility alone and reports
        /// no change.
        /// </summary>
        StackLayout AuditRow;
        /// <summary>
        /// Set only when K1dt103 is visible, so it stays null otherwise and SetExtendStyle then
        /// changes nothing.
        /// </summary>
        Label LbK1dt103;
        /// <summary>
        /// Builds one row with the K1dt003 text and a "name：value" pair for K1dt102. Each part is
        /// added only if the resource shows that field. The row itself is added only when at least
        /// one of the two is visible, so with both hidden the wrapper gets nothing.
        /// </summary>
        public void AddItemRow_K1dt003K1dt102(StackLayout wrapper, IAppResourceModel resource)
        {
            var unActiveColor= TextColorType.UNACTIVE;

            var rowContainer = new StackLayout();
            rowContainer.StyleItemRow1();

            if (resource.IsVisible("K1dt003"))
            {
                rowContainer.Children.Add(GetItemK1dt003());
            }

            if (resource.IsVisible("K1dt102"))
            {
                
                // The label text is the field name from the resource plus a full-width colon, cut
                // at the tail if too long.
                var lbK1dt102 = ViewHelper.GetLabelSmall(BillForm.Resource.GetName("K1dt102")+"：", LayoutOptions.End
                    ,unActiveColor);
                lbK1dt102.LineBreakMode = LineBreakMode.TailTruncation;
                rowContainer.Children.Add(lbK1dt102);
                var lbK1dt102Value = ViewHelper.GetLabelBindSmall("K1dt102", ViewFieldType.QUALITY, null, unActiveColor);
                
                rowContainer.Children.Add(lbK1dt102Value);
            }

            if (resource.IsVisible("K1dt003")|| resource.IsVisible("K1dt102"))
            {
                wrapper.Children.Add(rowContainer);
            }

        }

        /// <summary>
        /// The unit-price view from K1dt201 and K1dt005 is always built, but the whole row is added
        /// only when K1dt103 is visible. Hiding K1dt103 therefore hides the unit price as well.
        /// </summary>
        public void AddItemRowUnitPriceAndQuality(StackLayout wrapper, IAppResourceModel resource)
        {
            var rowContainer = new StackLayout();
            rowContainer.StyleItemRow1();
            var row1 = ViewHelper.GetUnitPriceView(resource, "K1dt201", "K1dt005");
            rowContainer.Children.Add(row1);



            if (resource.IsVisible("K1dt103"))
            {

                var lbK1dt103 = ViewHelper.GetLabelSmall(resource.GetName("K1dt103") + "：", LayoutOptions.End, TextColorType.UNACTIVE);
                lbK1dt103.LineBreakMode = LineBreakMode.TailTruncation;
                rowContainer.Children.Add(lbK1dt103);
                LbK1dt103 = ViewHelper.GetLabelBindSmall("K1dt103", ViewFieldType.QUALITY, null, TextColorType.UNACTIVE);
                rowContainer.Children.Add(LbK1dt103);
            }

            if (resource.IsVisible("K1dt103"))
            {
                wrapper.Children.Add(rowContainer);
            }
        }

        /// <summary>
        /// Uses the inactive colour by default and the error colour when K1dt102 and K1dt103
        /// differ, for example 10 against 8. The label colour is written only when it differs from
        /// the current one.
        /// </summary>
        protected override void SetExtendStyle(BillCartChangeBy changeBy, Wbik1dt item)
        {
            var color = ViewHelper.GetUnActiveColor();
            if (item.K1dt102 != item.K1dt103)
            {
                color = ViewHelper.GetErrorColor();
            }
            
            if(LbK1dt103 != null && LbK1dt103.TextColor != color)
            {
                LbK1dt103.TextColor = color;
            }
        }

        /// <summary>
        /// Shows the audit row only when the preview bill's BillState equals 稽核中 and the two counts
        /// differ. It returns true only if the row's visibility actually changed, so an unchanged
        /// row or a null AuditRow gives false.
        /// </summary>
        protected override bool SetExtendVisible(BillCartChangeBy changeBy, Wbik1dt item)
        {
            var isChange = false;
            if(AuditRow != null)
            {
                var value = BillForm.PreviewOnePageItem.BillState == (int?)Wbik1mfModel.BillStateEnum.稽核中 && item.K1dt102 != item.K1dt103;
                if (AuditRow.IsVisible != value)
                {
                    isChange = true;
                    AuditRow.IsVisible = value;
                }
            }
            
            return isChange;
        }

        public StackLayout GetItemK1dt003()
        {

            var row2 = new StackLayout();
            row2.StyleItemQualityView1();
            row2.HorizontalOptions = LayoutOptions.StartAndExpand;
            var k1dt003 = ViewHelper.GetLabelBindSmall("K1dt003", ViewFieldType.STRING, null,  TextColorType.UNACTIVE);
            row2.Children.Add(k1dt003);

            return row2;
        }

        /// <summary>
        /// The same layout as GetItemK1dt003 but bound to K1dt504; it is the first part of the
        /// audit row.
        /// </summary>
        public StackLayout GetItemK1dt504()
        {

            var row2 = new StackLayout();
            row2.StyleItemQualityView1();
            row2.HorizontalOptions = LayoutOptions.StartAndExpand;
            var k1dt504 = ViewHelper.GetLabelBindSmall("K1dt504", ViewFieldType.STRING, null, TextColorType.UNACTIVE);
            row2.Children.Add(k1dt504);

            return row2;
        }

        /// <summary>
        /// Builds the audit row: the K1dt504 text, then the 稽核數量 label and the bound K1dt105 value.
        /// It returns the row without adding it; Render adds it and stores it in AuditRow.
        /// </summary>
        public StackLayout AddAuditRow(StackLayout wrapper, IAppResourceModel resource)
        {
            var stack = new StackLayout(); 
            stack.StyleItemRow1();
            stack.Children.Add(GetItemK1dt504());

            var k1dt105 = ViewHelper.GetLabelSmall(LanvivexTranslate.Wbp3008.稽核數量 + "：", LayoutOptions.End, TextColorType.UNACTIVE);
            k1dt105.LineBreakMode = LineBreakMode.TailTruncation;
            stack.Children.Add(k1dt105);
            var k1dt105Value = ViewHelper.GetLabelBindSmall("K1dt105", ViewFieldType.QUALITY, null, TextColorType.UNACTIVE);
            stack.Children.Add(k1dt105Value);
            
            return stack;
        }




    }
}
