/*
 * Renders one Wbp3022 detail line in the preview list. The first line is the K1dt002 name. Next
 * comes a horizontal line with the K1dt003 unit on the left and the K1dt201/K1dt011 unit price on
 * the right. Then two small lines follow: one for the K1dt101 converter text, and one for the
 * K1dt110 converter text with the K1dt202 amount. Item images are added around the text container
 * at the end.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using Winton.Lanvivex.Service.Pcl;
using Winton.Core.App;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    public class Wbp3022PreviewListViewCell : BillPreviewListViewCell<
            Wbp3022
            , Wbp3022AppGetResourceOutputModel
            , Winton.Lanvivex.Service.Model.Wbik1mf
            , Wbw3022Wbik1dt
            , Wbw3022InputModel
            , Wbw3022OutputModel
            , Wbp3022AppOnePageOutputModel
        >
    {
        public Wbp3022PreviewListViewCell(IPageHelper page, Wbp3022 billForm, Wbp3022AppGetResourceOutputModel res)
            : base(page, billForm, res, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            StackLayout container = ViewHelper.GetItemRowContainer1();

            ViewHelper.AddItemRow1(container, Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);

            StackLayout qualityView = new StackLayout() { Orientation = StackOrientation.Horizontal };            
            Label lbUnit = ViewHelper.GetLabelBindSmall(Resource, "K1dt003", ViewFieldType.TEXT, null, TextColorType.UNACTIVE);
            // StartAndExpand with tail truncation lets a long unit text shorten instead of pushing
            // the price row off the line.
            lbUnit.HorizontalOptions = LayoutOptions.StartAndExpand;
            lbUnit.LineBreakMode = LineBreakMode.TailTruncation;
            qualityView.Children.Add(lbUnit);

            StackLayout price = ViewHelper.GetUnitPriceView(Resource, "K1dt201", "K1dt011");
            price.HorizontalOptions = LayoutOptions.EndAndExpand;
            qualityView.Children.Add(price);

            container.Children.Add(qualityView);


            StackLayout baseView = new StackLayout();
            baseView.StyleItemQualityView2();
            baseView.Padding = 0;
            Label lbBase = ViewHelper.GetLabelSmall("", LayoutOptions.StartAndExpand, TextColorType.UNACTIVE);
            // Binds to the whole item through "." so K1dt101Converter can build the text from
            // several fields, with Resource as the converter parameter.
            lbBase.SetBinding(Label.TextProperty, new Binding(".", BindingMode.Default, new K1dt101Converter(), Resource));            
            baseView.Children.Add(lbBase);            

            StackLayout amountView = new StackLayout();
            amountView.StyleItemQualityView2();
            amountView.Padding = 0;
            Label lbAmount = ViewHelper.GetLabelSmall("", LayoutOptions.StartAndExpand, TextColorType.UNACTIVE);
            // Also binds to the whole item, here through K1dt110Converter with Resource as
            // parameter.
            lbAmount.SetBinding(Label.TextProperty, new Binding(".", BindingMode.Default, new K1dt110Converter(), Resource));
            amountView.Children.Add(lbAmount);
            Label lbQuality = ViewHelper.GetMoneyLabel(Resource, "K1dt202", LayoutOptions.EndAndExpand, 1, TextColorType.ERROR);
            // GetMoneyLabel can return null, so the amount label is added only when one is
            // returned.
            if (lbQuality != null)
            {
                amountView.Children.Add(lbQuality);
            }            

            container.Children.Add(baseView);
            container.Children.Add(amountView);

            // The finished text container goes into the wrapper together with the item images.
            ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);
        }
    }
}
