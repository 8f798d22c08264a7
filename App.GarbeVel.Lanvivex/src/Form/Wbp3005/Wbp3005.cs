/*
 * Defines the Wbp3005 bill form and the pages and list cells that show it, all sharing one set of
 * bill, resource, master, detail and output model types. The form keeps the cart rules: a detail
 * row is in the cart while its K1dt101 quantity is above zero, and setting that quantity
 * recomputes the row amount K1dt202 and refreshes the checkout. The cart, confirm, index and
 * preview pages each build their rows through DataTemplates that create a new cell per row from
 * the form's Resource. Cart cells also get a fresh QualityViewOptions from the form. The preview
 * cell also shows the received quantity K1dt102 and colours it as an error when it differs from
 * K1dt101.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;
using System.Collections.Generic;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3005;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3005 {
    /// <summary>
    /// Bill form whose detail rows carry an out quantity K1dt101, bounds K1dt103/K1dt104, unit
    /// price K1dt201 and amount K1dt202.
    /// </summary>
    public class Wbp3005 : BillForm<
        Wbp3005AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbp3005OutputModel,
        Wbp3005AppOnePageOutputModel> {

        public Wbp3005(IPageHelper pageRef, MenuModel menuModel)
            : base(pageRef, menuModel, "Wbw3005", "App2/Wbp3005") {
        }

        /// <summary>
        /// Returns four timeline events in a fixed order: the out step at index 0, the in step at
        /// index 5, confirmed, then sent to ERP.
        /// </summary>
        public override List<TimelineEvent> GetPreviewTimelines() {

            var res = new List<TimelineEvent>();

            // Fallback state for the in step, used only when the bill's own OtherBillState has no
            // "s5" entry.
            var move2ApplyState = new Dictionary<string, System.DateTime?>();

            // K1mf999 is recorded as the "s5" time only when K1mf006 is true or K1mf004 is set;
            // otherwise the fallback dictionary stays empty.
            if (PreviewOnePageItem.K1mf006.IsTrue() || PreviewOnePageItem.K1mf004 != null) {

                move2ApplyState.Add("s5", PreviewOnePageItem.K1mf999);
            }

            res.Add(TimelineService.GetOtherBillStatus(LanvivexTranslate.Wbp3005.撥出, this.PreviewOnePageItem.OtherBillState, 0));

            // Prefer the bill's own "s5" state, so the fallback built above is ignored whenever
            // that key exists.
            if (PreviewOnePageItem.OtherBillState.ContainsKey("s5")) {
                res.Add(TimelineService.GetOtherBillStatus(LanvivexTranslate.Wbp3005.撥入, this.PreviewOnePageItem.OtherBillState, 5));
            } else {
                res.Add(TimelineService.GetOtherBillStatus(LanvivexTranslate.Wbp3005.撥入, move2ApplyState, 5));
            }

            res.Add(TimelineService.GetConfirmed(PreviewOnePageItem));

            res.Add(TimelineService.GetSendToErp(PreviewOnePageItem));

            return res;
        }

        /// <summary>
        /// Each call returns a new options object, so the SetQuality handler below is attached once
        /// per object and not stacked on a shared instance.
        /// </summary>
        public override QualityViewOptions GetQualityOptions() {
            var options = new QualityViewOptions() {
                Field = "K1dt101",
            };

            // The editable quantity is limited to the range K1dt104 to K1dt103 of the same row.
            options.GetMaxValue = (item) => {
                return item.K1dt103;
            };

            options.GetMinValue = (item) => {
                return item.K1dt104;
            };

            options.GetQuality = (item) => {
                return item.K1dt101;
            };

            options.IsAddToCart = (item) => {
                return this.IsAddToCart(item as Wbik1dt);
            };

            // Writes the quantity, then recomputes the amount with null treated as zero and
            // rounded by Lpdt043Round. For example, K1dt201 = 12.5 and quantity 3 give 37.5 before
            // rounding. RefreshCheckOut runs last so the totals see both new values.
            options.SetQuality += (s, e) => {
                e.Item.K1dt101 = e.Quality;
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Quality.NullToZero());
                this.RefreshCheckOut();
            };

            return options;
        }

        /// <summary>
        /// A row leaves the checkout list only once its quantity is no longer above zero; rows with
        /// a positive quantity stay.
        /// </summary>
        public override void CheckRemoveFromCheckoutList(Wbik1dt item) {
            if (!IsAddToCart(item)) {
                CheckoutItems.Remove(item);
            }
        }

        public override bool IsAddToCart(Wbik1dt item) {
            return item.K1dt101.IsGreaterThanZero();
        }

        /// <summary>
        /// Zeroes quantity and amount on every cart row, empties the list and refreshes the
        /// checkout totals.
        /// </summary>
        public override void ClearCart() {
            // Iterates a copy so the reset loop does not depend on CheckoutItems staying unchanged
            // while quantities change.
            var items = new List<Wbik1dt>();
            foreach (var item in CheckoutItems) {
                items.Add(item);
            }
            foreach (var item in items) {
                item.K1dt101 = 0;
                item.K1dt202 = 0;
            }
            CheckoutItems.Clear();
            this.RefreshCheckOut();
        }
    }

    public class Wbp3005CartCheckoutViewCell : BillCartCheckoutViewCell<
        Wbp3005,
        Wbp3005AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbp3005OutputModel,
        Wbp3005AppOnePageOutputModel> {

        public Wbp3005CartCheckoutViewCell(IPageHelper page, Wbp3005 billForm, Wbp3005AppGetResourceOutputModel res, QualityViewOptions options)
            : base(page, billForm, res, options, true) {

        }

        /// <summary>
        /// Renders the checkout row as name, amount and the quantity editor driven by Options.
        /// </summary>
        protected override void Render(StackLayout wrapper) {
            ViewHelper.AddCheckoutRowNameMoneyQualityView(wrapper, this, this.CurrentPage, this.Resource, this.Options);
        }
    }

    public class Wbp3005CartDetailViewCell : BillCartDetailViewCell<
        Wbp3005,
        Wbp3005AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbp3005OutputModel,
        Wbp3005AppOnePageOutputModel> {

        public Wbp3005CartDetailViewCell(IPageHelper page, Wbp3005 billForm, Wbp3005AppGetResourceOutputModel res, QualityViewOptions options)
            : base(page, billForm, res, options, true) {

        }

        /// <summary>
        /// Renders K1dt002 and a smaller K1dt003, the row images, then the unit price with the
        /// editable quantity.
        /// </summary>
        protected override void Render(StackLayout wrapper) {
            var container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container, Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT, 0);
            ViewHelper.AddItemRow1Small(container, Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
            ViewHelper.AddItemImageRows1(wrapper, container, this.CurrentPage);
            ViewHelper.AddItemRowUnitPriceQualityView(wrapper, this, this.CurrentPage, Resource, Options);
        }
    }

    public class Wbp3005CartPage : BillCartPage<
        Wbp3005,
        Wbp3005AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbp3005OutputModel,
        Wbp3005AppOnePageOutputModel> {

        public Wbp3005CartPage(Wbp3005 billForm) : base(billForm) {

        }

        public Wbp3005CartPage(Wbp3005 billForm, string taskName, object taskData) : base(billForm, taskName, taskData) {
        }

        /// <summary>
        /// Each created cell gets its own options from GetQualityOptions, so every cell carries a
        /// separate SetQuality handler.
        /// </summary>
        protected override DataTemplate GetDataTemplate() {
            return new DataTemplate(() => {
                return new Wbp3005CartDetailViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());
            });
        }

        protected override DataTemplate GetCheckoutDataTemplate() {
            return new DataTemplate(() => {
                return new Wbp3005CartCheckoutViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());
            });
        }

    }

    public class Wbp3005ConfirmListViewCell : BillPreviewListViewCell<
        Wbp3005,
        Wbp3005AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbp3005OutputModel,
        Wbp3005AppOnePageOutputModel> {

        public Wbp3005ConfirmListViewCell(IPageHelper page, Wbp3005 billForm, Wbp3005AppGetResourceOutputModel res)
            : base(page, billForm, res, true) { }

        /// <summary>
        /// Read-only detail row for confirmation: the unit price K1dt201 with unit K1dt005 and the
        /// quantity K1dt101, with no editor.
        /// </summary>
        protected override void Render(StackLayout wrapper) {
            var container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container, BillForm.Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT, 0);
            ViewHelper.AddItemRow1(container, BillForm.Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 0);
            ViewHelper.AddItemRowUnitPriceAndQuality(container,
                BillForm.Resource,
                "K1dt201",
                "K1dt005",
                "K1dt101");
            ViewHelper.AddItemImageRows1(wrapper, container, this.CurrentPage);
        }
    }

    public class Wbp3005ConfirmPage : BillConfirmPage<
        Wbp3005,
        Wbp3005AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbp3005OutputModel,
        Wbp3005AppOnePageOutputModel> {

        public Wbp3005ConfirmPage(Wbp3005 billForm) : base(billForm) { }

        protected override bool IsDisplayByListView() {
            return true;
        }

        protected override DataTemplate GetDataTemplate() {
            return new DataTemplate(() => {
                return new Wbp3005ConfirmListViewCell(this, BillForm, BillForm.Resource);
            });
        }

        protected override View GetPageHeaderBar() {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3005.撥出詳情, BillForm.PageBack);
        }

        /// <summary>
        /// Master section on confirmation: an editable store selector followed by the K1mf003 and
        /// K1mf010 rows.
        /// </summary>
        protected override View GetMasterView(StackLayout container) {

            ViewHelper.AddEditableRowSelector2(container, this, BillForm.Resource,
                new EditableRowEntrySelector1Options {
                    Field = "K1mf002",
                    NameField = "K1mf012",
                    IsDisplayTitle = true,
                    SelectorTitle = LanvivexTranslate.Wbp3005.選擇門店,
                    SelectorOptions1 = BillForm.BillData.Depts,
                    OnSelect1 = (s) => {
                        // Value and display text are written together so K1mf002 and K1mf012 on
                        // the master stay in step; returning true accepts the choice.
                        BillForm.BillData.Master.K1mf002 = s.Value;
                        BillForm.BillData.Master.K1mf012 = s.Text;
                        return true;
                    }
                }, ViewFieldType.STRING);

            AddK1mf003Row(container);

            AddK1mf010Row(container);

            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container) {

            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3005.撥出));

            return container;
        }

        protected override View GetPageCommandBar() {

            // Only the save handler is wired; the second command slot is passed null.
            return ViewHelper.GetPageCommandBar3(BillForm.Resource, OnSave, null);
        }
    }

    /// <summary>
    /// Index list row: a dated state line for K1mf003, the K1mf012, K1mf100 and K1mf010 lines, a
    /// summary row and the command buttons, all bound to the row's Wbp3005AppOnePageOutputModel.
    /// </summary>
    public class Wbp3005IndexListViewCell : ViewCell {

        public Wbp3005IndexListViewCell(Wbp3005IndexPage page, Wbp3005AppGetResourceOutputModel resource) {

            var container = new StackLayout();

            container.StyleIndexViewCell1();

            ViewHelper.AddLabelStateRow(container, resource, "K1mf003", ViewFieldType.YMD, TextColorType.MAIN);

            ViewHelper.AddIndexLabelRow(container, resource, "K1mf012", ViewFieldType.TEXT, addRowFrameLine: true, fieldColor: TextColorType.TEXT);

            ViewHelper.AddIndexLabelRow(container, resource, "K1mf100", ViewFieldType.TEXT, addRowFrameLine: true, fieldColor: TextColorType.TEXT);

            ViewHelper.AddIndexLabelRow(container, resource, "K1mf010", ViewFieldType.TEXT, addRowFrameLine: false, fieldColor: TextColorType.TEXT);

            container.Children.Add(ViewHelper.GetRowEndFrameLine());

            container.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3005.撥出, TextColorType.UNACTIVE));

            this.AddCommnadRow(container, page);

            View = container;
        }

        /// <summary>
        /// Adds two buttons. Both delete and edit are visible only while BillState is 0 and the
        /// row's matching display flag is set. Edit uses the main colour and delete does not.
        /// </summary>
        private void AddCommnadRow(StackLayout wrapper, Wbp3005IndexPage page) {

            var buttons = new List<IndexCommandRowButtonOption> {

                new IndexCommandRowButtonOption {
                    Text=LanvivexTranslate.Common.刪除,
                    IsVisible=(o)=>{
                        var item=o as Wbp3005AppOnePageOutputModel;
                        return item.IsDisplayDeleteButton && item.BillState ==0;
                    },
                    IsMainColor=(o)=>{
                        return false;
                    },
                    OnClick=async (o)=>{
                        var item=o as Wbp3005AppOnePageOutputModel;
                        // Delete goes through the preview page for bill K1mf100, passing the
                        // delete caption as the action.
                        await page.BillForm.ToPreview(item.K1mf100,LanvivexTranslate.Common.刪除);
                    }
                },

                new IndexCommandRowButtonOption {
                    Text=LanvivexTranslate.Common.編輯,
                    IsVisible=(o)=>{
                        var item=o as Wbp3005AppOnePageOutputModel;
                        return item.IsDisplayEditButton && item.BillState ==0;
                    },
                    IsMainColor=(o)=>{
                        return true;
                    },
                    OnClick=async (o)=>{

                        // The same row object is handed over as both its bill master and its
                        // status interface.
                        await page.BillForm.OnOnePageListViewEditClicked(o as IBillWbik1mf,o as IBillStatus);
                    }
                },
            };

            wrapper.AddCommandRow(buttons);
        }
    }

    public class Wbp3005IndexPage : BillIndexPage<
        Wbp3005,
        Wbp3005AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbp3005OutputModel,
        Wbp3005AppOnePageOutputModel> {

        public Wbp3005IndexPage(Wbp3005 billForm)
            : base(billForm) {
        }

        protected override DataTemplate GetDataTemplate() {

            return new DataTemplate(() => {
                return new Wbp3005IndexListViewCell(this, BillForm.Resource);
            });
        }
    }

    public class Wbp3005PreviewListViewCell : BillPreviewListViewCell<
        Wbp3005,
        Wbp3005AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbp3005OutputModel,
        Wbp3005AppOnePageOutputModel> {

        public Wbp3005PreviewListViewCell(IPageHelper page, Wbp3005 billForm, Wbp3005AppGetResourceOutputModel res)
            : base(page, billForm, res, true) {

        }

        /// <summary>
        /// Preview detail row: names, the unit price with out quantity, then a received-quantity
        /// line for K1dt102. Its label is kept in LblK1dt102 so SetExtendStyle can recolour it
        /// later.
        /// </summary>
        protected override void Render(StackLayout wrapper) {
            var container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container, BillForm.Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT, 0);
            ViewHelper.AddItemRow1Small(container, BillForm.Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
            AddItemRowUnitPriceAndQuality(container,
                BillForm.Resource,
                "K1dt201",
                "K1dt005",
                "K1dt101");

            var receivedContainer = new StackLayout();

            receivedContainer.StyleItemQualityView1();

            receivedContainer.Children.Add(ViewHelper.GetLabel(LanvivexTranslate.Wbp3005.收貨量 + "：", fieldColor: TextColorType.UNACTIVE));

            LblK1dt102 = ViewHelper.GetLabelBind("K1dt102", ViewFieldType.QUALITY
                , fieldColor: TextColorType.UNACTIVE);

            receivedContainer.Children.Add(LblK1dt102);

            container.Children.Add(receivedContainer);
            ViewHelper.AddItemImageRows1(wrapper, container, this.CurrentPage);
        }
        /// <summary>
        /// Same layout as the shared helper, except that the quantity is labelled with the Wbp3005
        /// out-quantity caption through GetItemQualityView.
        /// </summary>
        public static void AddItemRowUnitPriceAndQuality(StackLayout wrapper,
            IAppResourceModel resource,
            string unitField,
            string unitNameField,
            string qualityField) {

            var container = new StackLayout();

            container.StyleItemRow1();

            container.Children.Add(ViewHelper.GetUnitPriceView(resource, unitField, unitNameField));
            container.Children.Add(GetItemQualityView(LanvivexTranslate.Wbp3005.撥出量, qualityField));

            wrapper.Children.Add(container);
        }
        /// <summary>
        /// Picks which field to bind from the caption: the out-quantity caption binds
        /// outQualityField, and any other caption binds inQualityField. On the in-field branch the
        /// row k1dt is read to compare K1dt101 with K1dt102, so callers taking that branch must
        /// pass the row. A mismatch shows in the error colour.
        /// </summary>
        public static StackLayout GetItemQualityView(string fieldName,
            string outQualityField,
            string inQualityField = "",
            Wbik1dt k1dt = null) {

            var container = new StackLayout();

            container.StyleItemQualityView1();

            container.Children.Add(ViewHelper.GetLabel($"{fieldName}：", fieldColor: TextColorType.UNACTIVE));

            var textField = fieldName == LanvivexTranslate.Wbp3005.撥出量 ? outQualityField : inQualityField;

            if (textField == inQualityField && k1dt.K1dt101 != k1dt.K1dt102) {
                container.Children.Add(ViewHelper.GetLabelBind(textField, ViewFieldType.QUALITY, fieldColor: TextColorType.ERROR));
            } else {
                container.Children.Add(ViewHelper.GetLabelBind(textField, ViewFieldType.QUALITY, fieldColor: TextColorType.UNACTIVE));
            }

            return container;
        }

        /// <summary>
        /// Set only by Render, so it stays null until the cell has rendered; SetExtendStyle checks
        /// for that.
        /// </summary>
        private Label LblK1dt102;

        /// <summary>
        /// Error colour when the received quantity differs from the out quantity, unactive colour
        /// otherwise. The colour is assigned only when it changes.
        /// </summary>
        protected override void SetExtendStyle(BillCartChangeBy changeBy, Wbik1dt item) {

            Color color = item.K1dt102 != item.K1dt101 ? ViewHelper.GetErrorColor() : ViewHelper.GetUnActiveColor();

            if (LblK1dt102 != null && LblK1dt102.TextColor != color) {
                LblK1dt102.TextColor = color;
            }
        }
    }

    public class Wbp3005PreviewPage : BillPreviewPage<
        Wbp3005,
        Wbp3005AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbp3005OutputModel,
        Wbp3005AppOnePageOutputModel> {

        public Wbp3005PreviewPage(Wbp3005 billForm) : base(billForm) { }

        /// <summary>
        /// Details are shown through a ListView with the template below, not as stacked views.
        /// </summary>
        protected override bool IsDisplayByListView() {
            return true;
        }

        protected override DataTemplate GetDataTemplate() {
            return new DataTemplate(() => {
                return new Wbp3005PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }

        protected override View GetPageHeaderBar() {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3005.撥出詳情, BillForm.PageBack);
        }

        /// <summary>
        /// Read-only master for preview: K1mf012 as a label, then the K1mf003, K1mf004 and K1mf010
        /// rows. Unlike the confirm page, it has no store selector and adds K1mf004.
        /// </summary>
        protected override View GetMasterView(StackLayout container) {

            ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, "K1mf012", ViewFieldType.TEXT, true, TextColorType.TEXT);

            AddK1mf003Row(container);

            AddK1mf004Row(container);

            AddK1mf010Row(container);

            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container) {

            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3005.撥出));

            return container;
        }
    }

}
