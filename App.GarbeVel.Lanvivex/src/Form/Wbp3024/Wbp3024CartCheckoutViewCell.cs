/*
 * Builds the cart-checkout list cell for one Wbp3024 detail row. Render lays out a first row with
 * the truncated K1dt002 text and, when available, a K1dt202 money label, and it creates an empty
 * textLayout. Each time the binding context changes, textLayout is cleared and refilled with one
 * label. That label holds the 計數 and 計價 figures of the new row, formatted through the resource's
 * precision settings. Because OnBindingContextChanged uses textLayout, Render must have run before
 * the first binding.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xamarin.Forms;
using Wbik1mf = Winton.Lanvivex.Service.Model.Wbik1mf;
using Wbp3024AppGetResourceOutputModel = Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024.Wbp3024AppGetResourceOutputModel;

namespace App.GarbeVel.Lanvivex.Form.Wbp3024
{
    /// <summary>
    /// 檢核視圖中的 CELL
    /// </summary>
    // 對象: Wbp3024CartCheckoutViewCell
    public class Wbp3024CartCheckoutViewCell : BillCartCheckoutViewCell<
        Wbp3024,
        Wbp3024AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3024Wbik1dt,
        Wbp3024InputModel,
        Wbw3024OutputModel,
        BillOnePageModel>
    {
        public Wbp3024CartCheckoutViewCell(IPageHelper page, Wbp3024 billForm, Wbp3024AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options, true)
        {
        }

        // 單身的計數或計價
        private StackLayout textLayout { get; set; }

        protected override void Render(StackLayout wrapper)
        {
            StackLayout row1 = new StackLayout();
            row1.StyleItemQualityView2();
            Label row1Label = ViewHelper.GetLabelBind("K1dt002", ViewFieldType.STRING, fieldColor: TextColorType.TEXT);
            // A zero width request, together with StartAndExpand and tail truncation, lets the
            // label shrink into the space left beside the money label and cut off its end instead
            // of pushing that label away.
            row1Label.WidthRequest = 0;
            row1Label.LineBreakMode = LineBreakMode.TailTruncation;
            row1Label.HorizontalOptions = LayoutOptions.StartAndExpand;
            row1.Children.Add(row1Label);
            Label money = ViewHelper.GetMoneyLabel(Resource, "K1dt202", horizontalOptions: LayoutOptions.End, fieldColor: TextColorType.ERROR);
            // GetMoneyLabel can return null, and then the row holds only the text label.
            if (money != null)
                row1.Children.Add(money);
            textLayout = new StackLayout();

            wrapper.Children.Add(row1);
            this.Wrapper.Children.Add(textLayout);
        }

        protected override void OnBindingContextChanged()
        {
            // The cell can be rebound to another row, so the old label is removed first. Without
            // this, labels from earlier rows would pile up.
            this.textLayout.Children.Clear();
            // With no binding context, the cell stays empty.
            if (this.BindingContext == null)
            {
                return;
            }
            Wbw3024Wbik1dt data = (Wbw3024Wbik1dt)this.BindingContext;


            string lbl2 = string.Empty;

            string k1dt101Formated = Resource.PrecisionSetting.Lpdt036Format2(data.K1dt101);
            string k1dt110Formated = Resource.PrecisionSetting.Lpdt036Format2(data.K1dt110);

            // Example: with K1dt005 "BOX" and a null K1dt011, the text reads 計數(BOX):<K1dt101>
            // 計價(BOX):<K1dt110>. The pricing unit falls back to K1dt005.
            lbl2 = lbl2
                + LanvivexTranslate.Wbp3024.計數
                + "("
                + data.K1dt005
                + "):"
                + k1dt101Formated
                + "   "
                + LanvivexTranslate.Wbp3024.計價
                + "("
                + (data.K1dt011 ?? data.K1dt005)
                + "):"
                + k1dt110Formated;

            Label countFrame = ViewHelper.GetLabel(lbl2, horizontalOptions: LayoutOptions.EndAndExpand, fieldColor: TextColorType.UNACTIVE);
            this.textLayout.Children.Add(countFrame);
            // The base handler runs after the label is rebuilt.
            base.OnBindingContextChanged();
        }
    }
}
