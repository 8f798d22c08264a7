/*
 * Builds the full cart row for one line item. The row shows the item name and code with its image,
 * then the unit price with an optional price editor, then two quantity editors split by frame
 * lines. The counting editor takes the options passed to the constructor. The pricing editor gets
 * its options from the form, so every edit path reprices K1dt202 and refreshes the checkout
 * through the form. The price button changes the bound item in place and then calls the same
 * refresh.
 */
using System;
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
    /// <summary>
    /// Full cart row with the item name, image, unit price and editing, and separate editors for
    /// the counting quantity (K1dt101) and the pricing quantity (K1dt110).
    /// </summary>
    public class Wbp3022CartDetailViewCell : BillCartDetailViewCell
        <Wbp3022,
        Wbp3022AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3022Wbik1dt,
        Wbw3022InputModel,
        Wbw3022OutputModel,
        Wbp3022AppOnePageOutputModel>
    {
        public View k1dt502Row { get; set; }
        public View k1dt503Row { get; set; }
        public Wbp3022CartDetailViewCell(
                IPageHelper page,
                Wbp3022 billForm,
                Wbp3022AppGetResourceOutputModel res,
                QualityViewOptions options
            )
            : base(
                  page,
                  billForm,
                  res,
                  options,
                  true)
        {
        }
        /// <summary>
        /// Children are added to wrapper in display order, so reordering these calls changes the
        /// visual layout of the row.
        /// </summary>
        protected override void Render(StackLayout wrapper)
        {
            var row1 = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(row1, Resource, nameof(Wbik1dt.K1dt002), TextColorType.TEXT, ViewFieldType.TEXT);
            ViewHelper.AddItemRow1Small(row1, Resource, nameof(Wbik1dt.K1dt003), TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
            ViewHelper.AddItemImageRows1(wrapper, row1, this.CurrentPage);
            // 單價
            this.AddUnitPriceRow(wrapper);
            // sep
            wrapper.Children.Add(ViewHelper.GetRowFrameLine());
            // x1 edits K1dt101 under the counting unit K1dt005; x2 edits K1dt110 under the pricing
            // unit K1dt011.
            var x1 = this.Options;
            // x2 is fetched from the form on each render; its setter rounds K1dt110 and reprices
            // K1dt202 without touching K1dt101, so cart membership does not change here.
            var x2 = this.BillForm.GetPriceQualityOptions();
            var container1 = new StackLayout();
            container1.StyleItemQualityView2();
            var label1 = ViewHelper.GetLabel("", LayoutOptions.StartAndExpand, TextColorType.UNACTIVE);
            // The unit is bound rather than fixed text, so when K1dt005 is "box" the label reads
            // the 計數 prefix followed by "(box)".
            label1.SetBinding(Label.TextProperty, new Binding(nameof(Wbik1dt.K1dt005), stringFormat: LanvivexTranslate.Wbp3004.計數 + "({0})"));
            container1.Children.Add(label1);
            container1.Children.Add(new QualityView(this, this.CurrentPage, this.Resource, x1)
            { HorizontalOptions = LayoutOptions.EndAndExpand });

            var container2 = new StackLayout();
            container2.StyleItemQualityView2();
            var label2 = ViewHelper.GetLabel("", LayoutOptions.StartAndExpand, TextColorType.UNACTIVE);
            // The same pattern for the pricing unit K1dt011, so the two editors can show different
            // units for one item.
            label2.SetBinding(Label.TextProperty, new Binding(nameof(Wbik1dt.K1dt011), stringFormat: LanvivexTranslate.Wbp3004.計價 + "({0})"));
            container2.Children.Add(label2);
            container2.Children.Add(new QualityView(this, this.CurrentPage, this.Resource, x2)
            { HorizontalOptions = LayoutOptions.EndAndExpand });
            // The two quantity editors are stacked with a frame line between them, under the unit
            // price row.
            wrapper.Children.Add(container1);
            wrapper.Children.Add(ViewHelper.GetRowFrameLine());
            wrapper.Children.Add(container2);
        }
        private void AddUnitPriceRow(StackLayout wrapper)
        {
            View priceSetButton = null;
            // The price button appears only when K1dt201 is editable; otherwise an empty
            // ContentView fills the slot.
            if (this.Resource.IsEditable(nameof(Wbik1dt.K1dt201)))
            {
                var priceSetButtonRef = new Button() { Text = LanvivexTranslate.Common.修改單價 };
                priceSetButtonRef.StyleViewCellButton();
                priceSetButtonRef.WidthRequest = 90;
                priceSetButtonRef.Clicked += async (s, e) =>
                {
                    // BindingContext is read when the button is tapped, not when the handler is
                    // built, so the edit applies to whichever item the cell is bound to at that
                    // moment.
                    var data = this.BindingContext as IBillWbik1dt;
                    // The current K1dt201 is passed in as the starting value of the input popup.
                    var newprice = await this.CurrentPage.PopupDecimalInputer(LanvivexTranslate.Common.輸入新單價, data.K1dt201);
                    // A cancelled input leaves the price unchanged.
                    if (!newprice.HasValue)
                        return;
                    // The price is rounded with Lpdt042, and the amount is then recomputed from
                    // K1dt110, not K1dt101.
                    data.K1dt201 = this.Resource.PrecisionSetting.Lpdt042Round(newprice);
                    data.K1dt202 = this.Resource.PrecisionSetting.Lpdt043Round(data.K1dt201.NullToZero() * data.K1dt110.NullToZero());
                    // The refresh runs after both K1dt201 and K1dt202 are written, so checkout
                    // totals pick up the new amount.
                    this.BillForm.RefreshCheckOut();
                };
                priceSetButton = priceSetButtonRef;
            }
            // The row shows K1dt201 against the pricing unit K1dt011, which is the unit K1dt110 is
            // counted in and that the amount is priced from.
            var UnitPriceRow = ViewHelper.GetItemRowUnitPriceWhateverView(Resource, priceSetButton ?? new ContentView(), nameof(Wbik1dt.K1dt201), nameof(Wbik1dt.K1dt011));
            wrapper.Children.Add(UnitPriceRow);
        }
    }
}
