/*
 * Lays out one checkout-list row bound to a Wbw3022Wbik1dt line: the top row shows K1dt002 on the
 * left and K1dt202 as money on the right. The lower row, pushed to the right, shows two texts that
 * K1dt101Converter and K1dt110Converter build from the whole line. The constructor passes true as
 * the last base argument, and the options it receives are handed to the base class.
 */
using Winton.Core.App;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    public class Wbp3022CartCheckoutViewCell : BillCartCheckoutViewCell
        <Wbp3022,
        Wbp3022AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3022Wbik1dt,
        Wbw3022InputModel,
        Wbw3022OutputModel,
        Wbp3022AppOnePageOutputModel>
    {
        public Wbp3022CartCheckoutViewCell(
                IPageHelper page,
                Wbp3022 billForm,
                Wbp3022AppGetResourceOutputModel res,
                QualityViewOptions options)
            : base(
                  page,
                  billForm,
                  res,
                  options,
                  true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var row1 = new StackLayout() { Orientation = StackOrientation.Horizontal };
            // GetLabelBind can return null, so each label is added only when one is produced, and
            // the row may end up with one label or none.
            var label = ViewHelper.GetLabelBind(Resource, nameof(Wbik1dt.K1dt002), ViewFieldType.TEXT, LayoutOptions.StartAndExpand, TextColorType.TEXT);
            if (label != null)
                row1.Children.Add(label);
            Label label3 = ViewHelper.GetLabelBind(Resource, nameof(Wbik1dt.K1dt202), ViewFieldType.MONEY, LayoutOptions.EndAndExpand, TextColorType.TEXT);
            if (label3 != null)
                row1.Children.Add(label3);
            wrapper.Children.Add(row1);
            var row2 = new StackLayout() { Orientation = StackOrientation.Horizontal };
            Label label4 = ViewHelper.GetLabel("");
            // Binds to the whole line through the converters, with the resource as their parameter,
            // so the text is composed from several values.
            label4.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt101Converter(), converterParameter: Resource));
            row2.Children.Add(label4);
            Label label5 = ViewHelper.GetLabel("");
            // Same whole-line binding as label4, composed by the K1dt110 converter.
            label5.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt110Converter(), converterParameter: Resource));
            row2.Children.Add(label5);
            // Right-aligns the whole second row so both converter texts sit under the K1dt202
            // amount.
            row2.HorizontalOptions = LayoutOptions.EndAndExpand;
            wrapper.Children.Add(row2);
        }
    }
}
