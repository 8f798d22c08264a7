/*
 * Detail item cell used by both the Wbp3023 preview and confirm pages. Render stacks an item row
 * for K1dt002, a line with the K1dt003 name and a unit price view, and two text lines whose
 * strings come from K1dt101Converter and K1dt110Converter. It then passes the block, the outer
 * wrapper and CurrentPage to AddItemImageRows1.
 */
using App.GarbeVel.Lanvivex.Form.Wbp3022;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Apos.Model;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3023
{
	public class Wbp3023PreviewListViewCell : BillPreviewListViewCell<Wbp3023, Wbp3023AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt, Wbw3023InputModel, BillOutputModel<Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt>, BillOnePageModel>
    {
        public Wbp3023PreviewListViewCell(IPageHelper page, Wbp3023 billForm, Wbp3023AppGetResourceOutputModel res)
                    : base(page, billForm, res, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            StackLayout rowWrapper = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(rowWrapper, Resource, "K1dt002");
            StackLayout nameWrapper = new StackLayout { Orientation = StackOrientation.Horizontal };
            Label nameLabel = ViewHelper.GetLabelBindSmall(Resource, "K1dt003");
            // The name takes the free space on the left and is cut off at its end when long,
            // leaving room for the price view pushed to the right.
            nameLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
            nameLabel.LineBreakMode = LineBreakMode.TailTruncation;
            nameWrapper.Children.Add(nameLabel);
            StackLayout unitPriceView = ViewHelper.GetUnitPriceView(Resource, "K1dt201", "K1dt011");
            unitPriceView.HorizontalOptions = LayoutOptions.EndAndExpand;
            nameWrapper.Children.Add(unitPriceView);
            var row2 = new StackLayout();
            row2.StyleItemQualityView2();
            row2.Padding = 0;
            var row2Left = ViewHelper.GetLabelSmall("", horizontalOptions: LayoutOptions.StartAndExpand);
            // Binding path "." hands the whole binding context to the converter, which needs an
            // IBillWbik1dt and takes the resource as its parameter to decide which parts to show.
            // Any other context gives an empty label.
            row2Left.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt101Converter(), converterParameter: Resource));
            row2.Children.Add(row2Left);
            var row3 = new StackLayout();
            row3.StyleItemQualityView2();
            row3.Padding = 0;
            var row3Left = ViewHelper.GetLabelSmall("", horizontalOptions: LayoutOptions.StartAndExpand);
            row3Left.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt110Converter(), converterParameter: Resource));
            row3.Children.Add(row3Left);
            // The K1dt202 money label may come back null, and then nothing is added, so the line
            // holds only the converter text.
            Label row3RightLabel = ViewHelper.GetMoneyLabel(Resource, "K1dt202", LayoutOptions.EndAndExpand, fieldColor: TextColorType.ERROR);
            if (row3RightLabel != null)
            {
                row3.Children.Add(row3RightLabel);
            }


            // The order of the children sets the visual order: the name line, then the K1dt101
            // line, then the K1dt110 line.
            rowWrapper.Children.Add(nameWrapper);
            rowWrapper.Children.Add(row2);
            rowWrapper.Children.Add(row3);
            ViewHelper.AddItemImageRows1(wrapper, rowWrapper, CurrentPage);
        }
    }
}
