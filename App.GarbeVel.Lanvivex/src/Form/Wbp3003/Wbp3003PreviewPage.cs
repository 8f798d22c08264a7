/*
 * Preview page for Wbp3003, plus the list cell it shares with the confirmation page. The page has
 * the same 末盤詳情 header, the same K1mf003 and K1mf010 master rows and the same 已盤點 summary as
 * Wbp3003ConfirmPage. Each preview cell shows the item's K1dt002 and K1dt003, the K1dt101 quantity
 * with its K1dt005 unit, and then the L, M and S quantity-unit groups. SetExtendVisible hides each
 * group whose K1dt011d, K1dt012d or K1dt013d text fails IsNotNullAndTrimEmpty, and reports whether
 * anything changed.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel;

namespace App.GarbeVel.Lanvivex.Form.Wbp3003
{
    public class Wbp3003PreviewPage : BillPreviewPage<Wbp3003, Wbp3003AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
                                      BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3003PreviewPage(Wbp3003 billForm)
            : base(billForm)
        {
        }

        protected override bool IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
                                    {
                                        return new Wbp3003PreviewListViewCell(this, this.BillForm, this.BillForm.Resource);
                                    });
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3003.末盤詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            AddK1mf003Row(container);
            AddK1mf010Row(container);
            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3003.已盤點));
            return container;
        }
    }

	/// <summary>
	/// Quantities are shown here only as bound labels. Unlike the cart cell, this cell has no
	/// editors and no switch.
	/// </summary>
	public class Wbp3003PreviewListViewCell : BillPreviewListViewCell<Wbp3003, Wbp3003AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
                                              BillInputModel, BillOutputModel, BillOnePageModel>
	{
        /// <summary>
        /// Groups for the L, M and S quantities. They are null until Render runs, and
        /// SetExtendVisible skips them while they are null.
        /// </summary>
        private StackLayout QualityUnitL, QualityUnitM, QualityUnitS;

        public Wbp3003PreviewListViewCell(IPageHelper page, Wbp3003 billForm, Wbp3003AppGetResourceOutputModel res)
            : base(page, billForm, res)
	    {
	    }

        /// <summary>
        /// K1dt002 comes first as TEXT, with K1dt003 below it in the UNACTIVE color. The quantity
        /// rows use UNACTIVE, with STRING formatting for their units. The container is passed to
        /// AddItemImageRows1 instead of being added to wrapper.
        /// </summary>
        protected override void Render(StackLayout wrapper)
	    {
            var itemRowContainer = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(itemRowContainer, this.BillForm.Resource, FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt002), TextColorType.TEXT, ViewFieldType.TEXT, 0);
            ViewHelper.AddItemRow1Small(itemRowContainer, this.BillForm.Resource, FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt003), TextColorType.UNACTIVE);
            
            AddQualityUnitRow(itemRowContainer,
                              TextColorType.UNACTIVE , ViewFieldType.STRING);
            ViewHelper.AddItemImageRows1(wrapper, itemRowContainer, this.CurrentPage);
	    }

        /// <summary>
        /// Each group's visibility depends only on whether its K1dt01xd text passes
        /// IsNotNullAndTrimEmpty. For example, if only K1dt012d passes, the M group is shown and L
        /// and S are hidden. The call returns true only if at least one group actually flipped.
        /// </summary>
        protected override bool SetExtendVisible(BillCartChangeBy changeBy, Winton.Lanvivex.Service.Model.Wbik1dt item)
        {
            var needUpdateSize = false;
            
            if (QualityUnitL != null && QualityUnitL.IsVisible != item.K1dt011d.IsNotNullAndTrimEmpty())
            {
                QualityUnitL.IsVisible = item.K1dt011d.IsNotNullAndTrimEmpty();
                needUpdateSize = true;
            }
            if (QualityUnitM != null && QualityUnitM.IsVisible != item.K1dt012d.IsNotNullAndTrimEmpty())
            {
                QualityUnitM.IsVisible = item.K1dt012d.IsNotNullAndTrimEmpty();
                needUpdateSize = true;
            }
            if (QualityUnitS != null && QualityUnitS.IsVisible != item.K1dt013d.IsNotNullAndTrimEmpty())
            {
                QualityUnitS.IsVisible = item.K1dt013d.IsNotNullAndTrimEmpty();
                needUpdateSize = true;
            }
            
            return needUpdateSize;
        }

        /// <summary>
        /// Builds two rows. The first always holds the K1dt101 quantity with its K1dt005 unit. The
        /// second holds the L, M and S groups, which are stored so their visibility can change
        /// later. Spacing 0 keeps each group's parts and separators next to each other.
        /// </summary>
        private void AddQualityUnitRow(StackLayout wrapper, TextColorType fieldColor = TextColorType.TEXT,
            ViewFieldType fieldType = ViewFieldType.TEXT)
        {
            var stackLayout1 = new StackLayout();
            stackLayout1.StyleItemRow1();
            stackLayout1.Spacing = 0;
            stackLayout1.Children.Add(AddQualityUnit(FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt101), FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt005),
                                                         fieldColor, fieldType));
            wrapper.Children.Add(stackLayout1);

            var stackLayout2 = new StackLayout();
            stackLayout2.StyleItemRow1();
            stackLayout2.Spacing = 0;
            
            QualityUnitL = AddQualityUnit(FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt011n), FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt011), fieldColor, fieldType);
            stackLayout2.Children.Add(QualityUnitL);
            QualityUnitM = AddQualityUnit(FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt012n), FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt012), fieldColor, fieldType);
            stackLayout2.Children.Add(QualityUnitM);
            QualityUnitS = AddQualityUnit(FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt013n), FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt013), fieldColor, fieldType);
            stackLayout2.Children.Add(QualityUnitS);
            
            wrapper.Children.Add(stackLayout2);
        }

        /// <summary>
        /// Builds a quantity label with QUALITY formatting, a unit label of the given type, and a
        /// trailing ";". With L and S shown and M hidden, the second row reads quantity, unit, ";",
        /// quantity, unit, ";".
        /// </summary>
        private StackLayout AddQualityUnit(string qualityField, string unitField, TextColorType fieldColor = TextColorType.TEXT,
            ViewFieldType fieldType = ViewFieldType.TEXT)
        {
            var stackLayout1 = new StackLayout();
            stackLayout1.StyleItemRow1();
            stackLayout1.Spacing = 0;
            stackLayout1.Children.Add(ViewHelper.GetLabelBindSmall(qualityField, ViewFieldType.QUALITY, fieldColor: fieldColor));
            stackLayout1.Children.Add(ViewHelper.GetLabelBindSmall(unitField, fieldType, fieldColor:fieldColor));
            stackLayout1.Children.Add(AddMarkLabel(";", fieldColor));
            return stackLayout1;
        }

        private Label AddMarkLabel(string mark, TextColorType fieldColor = TextColorType.TEXT)
        {
            // Returns a small unbound label with fixed text in the given color.
            return ViewHelper.GetLabelSmall(mark, fieldColor: fieldColor);
        }
	}
}
