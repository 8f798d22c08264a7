/*
 * A checkout cart cell that shows, for one bill item, its own order row followed by rows for the
 * free orders it earned and the promo orders available to it. Render builds the three containers
 * once, and SetExtendVisible clears and refills them each time an item is shown, so Render must
 * run first. Free and promo rows get each sub-item as their BindingContext, while the main order
 * row inherits the cell's context. Each extra section is shown only when the item flags it and the
 * form returns at least one row for it.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core;
using Winton.Core.App;
using Winton.Core.Base;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001 {
    public class Wbp3001CartCheckoutViewCell : BillCartCheckoutViewCell<Wbp3001, Wbp3001AppGetResourceOutputModel, Winton.Lanvivex2.Service.Form.Bill3001.Wbw3001Wbik1mf, Wbw3001Wbik1dt, Wbw3001InputModel, Wbw3001OutputModel, Wbp3001AppOnePageOutputModel> {
        private StackLayout FreeOrderContainer { get; set; }
        private StackLayout PromoOrderContainer { get; set; }
        private StackLayout OrderContainer { get; set; }

        public Wbp3001CartCheckoutViewCell(IPageHelper page, Wbp3001 billForm, Wbp3001AppGetResourceOutputModel res, Function.Views.QualityViewOptions options) : base(page, billForm, res, options, true) {
        }

        /// <summary>
        /// The order of the Children.Add calls fixes the on-screen order: order row on top, then
        /// free rows, then promo rows. The containers are kept in properties so later refreshes can
        /// refill them without rebuilding the wrapper.
        /// </summary>
        protected override void Render(StackLayout wrapper) {
            wrapper.Orientation = StackOrientation.Vertical;
            OrderContainer = new StackLayout();
            OrderContainer.StyleItemQualityView2();
            OrderContainer.Orientation = StackOrientation.Vertical;
            wrapper.Children.Add(OrderContainer);
            FreeOrderContainer = new StackLayout();
            FreeOrderContainer.StyleItemQualityView2();
            FreeOrderContainer.Orientation = StackOrientation.Vertical;
            wrapper.Children.Add(FreeOrderContainer);
            PromoOrderContainer = new StackLayout();
            PromoOrderContainer.StyleItemQualityView2();
            PromoOrderContainer.Orientation = StackOrientation.Vertical;
            wrapper.Children.Add(PromoOrderContainer);
        }

        protected override void SetExtendVisible(Wbw3001Wbik1dt item) {
            // A null item, or one with no K1dt001 value, hides only the free and promo sections
            // and returns early. OrderContainer is neither cleared nor hidden, so it keeps the
            // rows built for the previous item.
            if (item == null || item.K1dt001.IsNoValue()) {
                FreeOrderContainer.IsVisible = false;
                PromoOrderContainer.IsVisible = false;
                return;
            }
            CreateOrderContainer(item);
            CreateFreeOrderContainer(item);
            CreatePromoOrderContainer(item);
        }

        private void CreateOrderContainer(Wbw3001Wbik1dt item) {
            // Cleared first because the cell is refilled for each new item; without this, rows
            // from earlier items would pile up.
            OrderContainer.Children.Clear();
            // A falsy IsBeBuy uses the shared name/money/quality row. Otherwise a custom row is
            // built from the icon, the K1dt002 name, the K1dt202 amount and a quality view that
            // uses the cell's own Options.
            if (item.IsBeBuy.IsFalsy()) {
                ViewHelper.AddCheckoutRowNameMoneyQualityView(OrderContainer, this, CurrentPage, Resource, Options);
            }
            else {
                StackLayout stackLayout = new StackLayout();
                stackLayout.StyleItemQualityView2();
                var img = BillForm.CreateIcon("icon_pei.png");
                img.HorizontalOptions = LayoutOptions.Start;
                stackLayout.Children.Add(img);
                var label = ViewHelper.GetLabelBind("K1dt002", ViewFieldType.STRING);
                label.LineBreakMode = LineBreakMode.TailTruncation;
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                stackLayout.Children.Add(label);
                // GetMoneyLabel may return null, and the row is then built without an amount.
                var moneyLabel = ViewHelper.GetMoneyLabel(Resource, "K1dt202", LayoutOptions.End, fieldColor:TextColorType.ERROR);
                if (moneyLabel != null) {
                    stackLayout.Children.Add(moneyLabel);
                }
                stackLayout.Children.Add(new QualityView(this, CurrentPage, Resource, Options));
                OrderContainer.Children.Add(stackLayout);
            }
        }
        private void CreateFreeOrderContainer(Wbw3001Wbik1dt item) {
            // Hiding without clearing leaves the old rows in place but invisible until a later
            // item with free orders replaces them.
            if (item.HasFree.IsFalsy()) {
                FreeOrderContainer.IsVisible = false;
                return;
            }
            // Free orders are looked up by the item's K1dt001 value.
            var freeItems = BillForm.GetEarnedFreeOrders(item.K1dt001);
            if (freeItems.IsNoItem())
            {
                FreeOrderContainer.IsVisible = false;
                return;
            }
            // The container is cleared only after a non-empty list is confirmed.
            FreeOrderContainer.Children.Clear();
            foreach (var subItem in freeItems) {
                StackLayout stackLayout = new StackLayout();
                stackLayout.StyleItemQualityView2();
                var img = BillForm.CreateIcon("icon_free.png");
                // The 20-unit left margin indents free rows beneath the parent order row.
                img.Margin = new Thickness(20, 0, 0, 0);
                img.HorizontalOptions = LayoutOptions.Start;
                stackLayout.Children.Add(img);
                var label = ViewHelper.GetLabelBind("K1dt002", ViewFieldType.STRING);
                label.LineBreakMode = LineBreakMode.TailTruncation;
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.StyleLabelColor(TextColorType.UNACTIVE);
                stackLayout.Children.Add(label);
                stackLayout.Children.Add(new QualityView(this, CurrentPage, Resource, BillForm.GetFreeQualityOptions()));
                // Binding to the sub-item makes the K1dt002 label and the quality view show the
                // free order's own data rather than the parent item's.
                stackLayout.BindingContext = subItem;
                FreeOrderContainer.Children.Add(stackLayout);
            }
            FreeOrderContainer.IsVisible = true;
        }
        private void CreatePromoOrderContainer(Wbw3001Wbik1dt item) {
            if (item.HasPromo.IsFalsy()) {
                PromoOrderContainer.IsVisible = false;
                return;
            }
            var promoItems = BillForm.GetAvailablePromoOrders(item.K1dt001);
            if (promoItems.IsNoItem())
            {
                PromoOrderContainer.IsVisible = false;
                return;
            }
            // Unlike the free section, visibility is set before filling. The result is the same
            // because nothing returns between this line and the loop.
            PromoOrderContainer.IsVisible = true;
            PromoOrderContainer.Children.Clear();
            foreach (var subItem in promoItems) {
                StackLayout stackLayout = new StackLayout();
                stackLayout.StyleItemQualityView2();
                var img = BillForm.CreateIcon("icon_hui.png");
                img.Margin = new Thickness(20, 0, 0, 0);
                img.HorizontalOptions = LayoutOptions.Start;
                stackLayout.Children.Add(img);
                var label = ViewHelper.GetLabelBind("K1dt002", ViewFieldType.STRING);
                label.LineBreakMode = LineBreakMode.TailTruncation;
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.StyleLabelColor(TextColorType.UNACTIVE);
                stackLayout.Children.Add(label);
                // Promo rows show a K1dt202 price, while free rows show none.
                var price = ViewHelper.GetMoneyLabel(Resource, "K1dt202", LayoutOptions.End, fieldColor: TextColorType.ERROR);
                if (price != null) {
                    stackLayout.Children.Add(price);
                }
                stackLayout.Children.Add(new QualityView(this, CurrentPage, Resource, BillForm.GetPromoQualityOptions()));
                stackLayout.BindingContext = subItem;
                PromoOrderContainer.Children.Add(stackLayout);
            }
        }
    }
}
