/*
 * Builds the cart row for one detail line. Render stacks the item name, a secondary text, the unit
 * price and the item image. It then adds up to two quantity rows, one for K1dt102 and one for
 * K1dt103, each shown only when the resource marks that field visible. The K1dt102 row takes its
 * options from GetQualityOptions102, whose change handler recomputes K1dt104 and refreshes the
 * form's checkout. The K1dt103 row uses the options handed to the constructor.
 */
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xamarin.Forms;
using Winton.Core.App;
using App.GarbeVel.Lanvivex.Function;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008CartDetailViewCell : BillCartDetailViewCell<Wbp3008, Wbp3008AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, Wbw3008OutputModel, Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008CartDetailViewCell(IPageHelper page, Wbp3008 billForm, Wbp3008AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options, true)
        {

        }

        protected override void Render(StackLayout wrapper)
        {
            // Both quantity captions use this colour, so the two rows always share one caption
            // style.
            TextColorType disableTextColorType = TextColorType.UNACTIVE;
            var itemDetailRowContainer = ViewHelper.GetItemRowContainer1();
            itemDetailRowContainer.AddItemRow1(Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);
            itemDetailRowContainer.AddItemRow1Small(Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
            var priceView = ViewHelper.GetUnitPriceView(Resource, "K1dt201", "K1dt005");
            // StartAndExpand lets the price take the free width beside the name rows instead of
            // packing to its natural size.
            priceView.HorizontalOptions = LayoutOptions.StartAndExpand;
            itemDetailRowContainer.Children.Add(priceView);
            ViewHelper.AddItemImageRows1(wrapper, itemDetailRowContainer, CurrentPage);

            var qualityRowContainer = new StackLayout();
            qualityRowContainer.StyleItemQualityView2();
            // The container is built either way, but it only joins the wrapper inside this branch,
            // so a hidden K1dt102 leaves no empty row.
            if (Resource.IsVisible("K1dt102"))
            {
                var label = ViewHelper.GetLabel($"{BillForm.Resource.GetName("K1dt102")}：", LayoutOptions.StartAndExpand, disableTextColorType);
                label.LineBreakMode = LineBreakMode.TailTruncation;
                qualityRowContainer.Children.Add(label);
                qualityRowContainer.Children.Add(new QualityView(this, CurrentPage, Resource, GetQualityOptions102()) { HorizontalOptions = LayoutOptions.EndAndExpand });
                wrapper.Children.Add(qualityRowContainer);
            }
            // The separator is drawn only when both quantity rows will be present, so a single row
            // never gets a dangling line.
            if (Resource.IsVisible("K1dt102") && Resource.IsVisible("K1dt103"))
            {
                wrapper.Children.Add(ViewHelper.GetRowFrameLine());
            }

            var qulityGoodRowContainer = new StackLayout();
            qulityGoodRowContainer.StyleItemQualityView2();
            if (Resource.IsVisible("K1dt103"))
            {
                var label = ViewHelper.GetLabel($"{BillForm.Resource.GetName("K1dt103")}：", LayoutOptions.StartAndExpand, disableTextColorType);
                label.LineBreakMode = LineBreakMode.TailTruncation;
                qulityGoodRowContainer.Children.Add(label);
                // Unlike the K1dt102 row, this view uses the options passed in by the page rather
                // than a locally built set.
                qulityGoodRowContainer.Children.Add(new QualityView(this, CurrentPage, Resource, Options) { HorizontalOptions = LayoutOptions.EndAndExpand });
                wrapper.Children.Add(qulityGoodRowContainer);
            }
        }

        /// <summary>
        /// Builds a fresh options object on each call, so every cell gets its own SetQuality
        /// subscription.
        /// </summary>
        public QualityViewOptions GetQualityOptions102()
        {
            var options = new QualityViewOptions
            {
                Field = "K1dt102",
                GetMaxValue = (item) =>
                {
                    // Caps the quantity at 1000000; the minimum below is default(decimal), which
                    // is zero.
                    return 1000000;
                },
                GetMinValue = (item) =>
                {
                    var result = default(decimal);
                    return (result);
                },
                GetQualityBase = (item) =>
                {
                    // The base quantity comes from K1dt301, while the value shown and edited is
                    // K1dt102.
                    var result = item.K1dt301;
                    return (result);
                },
                GetQuality = (item) =>
                {
                    return (item.K1dt102);
                },
                IsAddToCart = (item) =>
                {
                    var result = true;
                    return (result);
                },
                IsHideIncrease = true,
                IsHideDecrease = true,
                IsDisabled = true,
            };

            // Each quantity change stores the new K1dt102 and sets K1dt104 to K1dt102 minus
            // K1dt103, with nulls read as zero and the result passed through Lpdt036Round. For
            // example, 10 and 3 give 7 before rounding. RefreshCheckOut runs last, so checkout
            // totals see the updated line.
            options.SetQuality += (s, e) =>
            {
                e.Item.K1dt102 = e.Quality;
                e.Item.K1dt104 = Resource.PrecisionSetting.Lpdt036Round(e.Item.K1dt102.NullToZero().Value - e.Item.K1dt103.NullToZero().Value);
                BillForm.RefreshCheckOut();
            };

            return (options);
        }
    }
}
