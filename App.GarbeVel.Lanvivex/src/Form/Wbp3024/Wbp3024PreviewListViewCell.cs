/*
 * Renders one read-only detail row for the Wbp3024 preview and confirm lists. Render puts these
 * into row1 in order: the item name, a line with spec text and unit price, the counted-quantity
 * line, the priced-quantity line with its amount, and an end spacer. It then passes row1 and
 * wrapper to AddItemImageRows1, which places them on the page. The quantity labels bind to the
 * whole row object ("."), so their converters build the text from the bound row. Fields are looked
 * up by name in BillForm.Resource.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xamarin.Forms;
using Wbik1mf = Winton.Lanvivex.Service.Model.Wbik1mf;
using Wbp3024AppGetResourceOutputModel = Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024.Wbp3024AppGetResourceOutputModel;

namespace App.GarbeVel.Lanvivex.Form.Wbp3024
{
    public class Wbp3024PreviewListViewCell : BillPreviewListViewCell<
        Wbp3024,
        Wbp3024AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3024Wbik1dt,
        Wbp3024InputModel,
        Wbw3024OutputModel,
        BillOnePageModel>
    {
        /// <summary>
        /// The preview cell is read-only, so there are no edit controls, unlike the cart detail
        /// cell.
        /// </summary>
        public Wbp3024PreviewListViewCell(IPageHelper page, Wbp3024 billForm, Wbp3024AppGetResourceOutputModel res) : base(page, billForm, res, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            // Every later row goes into row1, not into wrapper. Wrapper receives row1 only through
            // AddItemImageRows1 at the end.
            var row1 = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(row1, this.BillForm.Resource, "K1dt002", TextColorType.TEXT);

            // row2
            StackLayout row2 = new StackLayout();
            // Horizontal orientation puts the spec label and the unit price side by side on one
            // line.
            row2.Orientation = StackOrientation.Horizontal;
            // A widthRequest of 1 with TailTruncation lets the label shrink so the unit price
            // keeps its space.
            Label row2Label1 = ViewHelper.GetLabelBindSmall(this.BillForm.Resource, "K1dt003", ViewFieldType.TEXT, fieldColor: TextColorType.UNACTIVE);
            row2Label1.WidthRequest = 1;
            row2Label1.HorizontalOptions = LayoutOptions.StartAndExpand;
            row2Label1.LineBreakMode = LineBreakMode.TailTruncation;
            row2.Children.Add(row2Label1);
            // This uses the price field K1dt201 and the unit field K1dt011, the same pair the cart
            // detail cell uses for its unit-price row.
            StackLayout row2Frame3 = ViewHelper.GetUnitPriceView(this.BillForm.Resource, "K1dt201", "K1dt011");
            row2Frame3.HorizontalOptions = LayoutOptions.EndAndExpand;
            row2.Children.Add(row2Frame3);

            // row3
            StackLayout row3 = new StackLayout();
            row3.StyleItemQualityView2();
            // Zero padding is set after StyleItemQualityView2, so it overrides any padding that
            // the style gives.
            row3.Padding = 0;
            Label row3Label = ViewHelper.GetLabelSmall("", horizontalOptions: LayoutOptions.StartAndExpand, fieldColor: TextColorType.UNACTIVE);
            // Width 1 matches row2Label1, but no TailTruncation is set here, so the default line
            // break mode applies.
            row3Label.WidthRequest = 1;
            // These WithValue converters take no resource parameter, unlike the cart's
            // K1dt101Converter.
            row3Label.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt101WithValueConverter()));
            row3.Children.Add(row3Label);

            // row4
            StackLayout row4 = new StackLayout();
            row4.StyleItemQualityView2();
            row4.Padding = 0;
            Label row4Label = ViewHelper.GetLabelSmall("", horizontalOptions: LayoutOptions.StartAndExpand, fieldColor: TextColorType.UNACTIVE);
            row4Label.WidthRequest = 1;
            row4Label.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt110WithValueConverter()));
            row4.Children.Add(row4Label);

            // row4 money
            Label row4Msg = ViewHelper.GetMoneyLabel(
                this.BillForm.Resource,
                "K1dt202",
                horizontalOptions: LayoutOptions.EndAndExpand,
                fieldColor: TextColorType.ERROR);
            // GetMoneyLabel may return null, and then no amount is shown.
            if (row4Msg != null)
                row4.Children.Add(row4Msg);

            // Assemble
            row1.Children.Add(row2);
            // Rows 3 and 4 go after row2, so counted quantity is shown above priced quantity.
            row1.Children.Add(row3);
            row1.Children.Add(row4);

            // An empty end-aligned spacer is placed at the bottom of row1.
            StackLayout rfp9 = new StackLayout();
            rfp9.StyleDetailRowView1();
            rfp9.HorizontalOptions = LayoutOptions.End;
            row1.Children.Add(rfp9);

            // This call comes last so that row1 holds all its rows before it is placed.
            ViewHelper.AddItemImageRows1(wrapper, row1, CurrentPage);
        }
    }
}
