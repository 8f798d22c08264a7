/*
 * Builds the cart-detail list cell for one Wbp3024 detail row. Render stacks these parts in order:
 * the item row (K1dt002, the smaller K1dt003 and the images), an optional unit-price row, then a
 * counting row and a pricing row. Each of the last two has a converter-bound caption and its own
 * QualityView. The counting row uses the cell's Options, and the pricing row uses
 * BillForm.GetPriceQualityOptions(). When K1dt201 is editable, the unit-price row's button lets
 * the user enter a new price. The handler then recomputes K1dt202 and asks the form to refresh the
 * checkout.
 */
using App.GarbeVel.Lanvivex.Form.Wbp3023;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xamarin.Forms;
using Wbik1mf = Winton.Lanvivex.Service.Model.Wbik1mf;
using Wbp3024AppGetResourceOutputModel = Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024.Wbp3024AppGetResourceOutputModel;

namespace App.GarbeVel.Lanvivex.Form.Wbp3024
{
    public class Wbp3024CartDetailViewCell : BillCartDetailViewCell<
        Wbp3024,
        Wbp3024AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3024Wbik1dt,
        Wbp3024InputModel,
        Wbw3024OutputModel,
        BillOnePageModel>
    {
        public Wbp3024CartDetailViewCell(IPageHelper page, Wbp3024 billForm, Wbp3024AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options, true)
        {
        }

        private View UniPriceEditView { get; set; }

        protected override void Render(StackLayout wrapper)
        {
            // Row 1
            StackLayout row1 = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(row1, Resource, "K1dt002", TextColorType.TEXT);

            ViewHelper.AddItemRow1Small(row1, Resource, "K1dt003");

            // The image rows receive both the wrapper and row1, so AddItemImageRows1 decides where
            // row1 is placed.
            ViewHelper.AddItemImageRows1(wrapper, row1, CurrentPage);

            CreateUniPriceEditRow(wrapper);
            // quality
            
            wrapper.Children.Add(ViewHelper.GetRowFrameLine());
            var options = this.Options;
            StackLayout row3 = new StackLayout();
            row3.StyleItemQualityView2();
            Label row3Label = ViewHelper.GetLabel("", horizontalOptions: LayoutOptions.StartAndExpand, fieldColor: TextColorType.UNACTIVE);
            // The "." path binds to the cell's whole BindingContext, so K1dt101Converter gets the
            // full row plus Resource to test field visibility.
            row3Label.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt101Converter(), converterParameter: Resource));
            row3.Children.Add(row3Label);

            row3.Children.Add(new QualityView(this, this.CurrentPage, Resource, options)
            {
                HorizontalOptions = LayoutOptions.EndAndExpand
            });

            var options2 = BillForm.GetPriceQualityOptions();

            StackLayout row4 = new StackLayout();
            row4.StyleItemQualityView2();
            Label row4Label = ViewHelper.GetLabel("", horizontalOptions: LayoutOptions.StartAndExpand, fieldColor: TextColorType.UNACTIVE);
            // Same pattern as row3, but the caption comes from K1dt110Converter (計價 with K1dt011)
            // and the QualityView uses the price options.
            row4Label.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt110Converter(), converterParameter: Resource));
            row4.Children.Add(row4Label);
            row4.Children.Add(new QualityView(this, this.CurrentPage, Resource, options2)
            {
                HorizontalOptions = LayoutOptions.EndAndExpand
            });
            // row3 and row4 are only added here, after the first frame line, with a second frame
            // line placed between them.
            wrapper.Children.Add(row3);
            wrapper.Children.Add(ViewHelper.GetRowFrameLine());
            wrapper.Children.Add(row4);
        }

        private void CreateUniPriceEditRow(StackLayout wrapper)
        {
            // When unit prices are hidden, no row is added at all, not even the price display.
            if (!this.Resource.IsDisplayUnitPrice)
            {
                return;
            }

            // 修改單價
            Button priceEditButton = new Button() { Text = LanvivexTranslate.Wbp3024.修改單價 };
            priceEditButton.StyleViewCellButton();

            StackLayout row4 = new StackLayout();
            row4.StyleItemQualityView2();
            row4.Children.Add(ViewHelper.GetUnitPriceView(Resource, "K1dt201", "K1dt011"));

            // Without edit rights on K1dt201, the price is shown read-only and the button is never
            // added or wired.
            if (this.Resource.IsEditable("K1dt201"))
            {
                row4.Children.Add(priceEditButton);
                priceEditButton.Clicked += async (s, e) =>
                {
                    // The row is read when the button is clicked, not when the cell is built. A
                    // rebound cell therefore edits the row it currently shows.
                    IBillWbik1dt data = this.BindingContext as IBillWbik1dt;
                    decimal? newPrice = await CurrentPage.PopupDecimalInputer(
                        LanvivexTranslate.Wbp3024.輸入新單價,
                        data.K1dt201);
                    // A null result ends the handler and leaves the row unchanged.
                    if (newPrice == null)
                    {
                        return;
                    }
                    data.K1dt201 = newPrice;
                    // The line amount is the unit price times K1dt110, with nulls counted as zero,
                    // rounded by the Lpdt043 precision rule. Example: 12.5 × 4 = 50 before
                    // rounding. If either value is null, the amount becomes 0.
                    data.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(
                        data.K1dt201.NullToZero() * data.K1dt110.NullToZero());
                    // RefreshCheckOut is called after both fields are set, so the checkout sees
                    // the new price and amount together.
                    this.BillForm.RefreshCheckOut();
                };
            }
            wrapper.Children.Add(row4);
        }
    }
}
