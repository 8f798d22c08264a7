/*
 * Builds one editable cart row for a counted item: a header with the item's K1dt002 text and a
 * switch bound to K1dt401, a row of four quantity editors, and a spec line that shows the recorded
 * quantity and unit. Render creates the views and stores five of them in fields. SetExtendVisible
 * later shows or hides those views using visibility rules from BillForm and the item's K1dt401.
 * CustomPropertyChanged runs that check again when the bound item's K1dt011n, K1dt012n, K1dt013n
 * or K1dt401 changes, and asks for a new row height only when a visibility actually flipped.
 * Turning the switch off zeroes the item's quantities, and every switch change refreshes the
 * form's checkout.
 */
using System;
using Winton.Lanvivex.Service.Pcl;
using System.ComponentModel;
using App.GarbeVel.Lanvivex.Function.BillListView;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core;
using Xamarin.Forms;
using Winton.Core.App;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003;
using Winton.Lanvivex.Service.Model;

namespace App.GarbeVel.Lanvivex.Form.Wbp3003
{
    /// <summary>
    /// The generic arguments tie this cell to the Wbp3003 form, its resource model, the Wbik1mf and
    /// Wbik1dt records, and the shared bill input, output and page models.
    /// </summary>
    public class Wbp3003CartDetailViewCell : BillCartDetailViewCell<Wbp3003, Wbp3003AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        /// <summary>
        /// These views are kept so SetExtendVisible can toggle them. They stay null until Render
        /// runs, and SetExtendVisible skips any view that is still null.
        /// </summary>
        private View LUnitQualityView, MUnitQualityView, SUnitQualityView, TotalQualityView, LblQualityUnit;

        public Wbp3003CartDetailViewCell(IPageHelper page, Wbp3003 billForm, Wbp3003AppGetResourceOutputModel res,
                                         QualityViewOptions options)
            : base(page, billForm, res, options)
        {
        }

        /// <summary>
        /// Handles property changes of the bound item. A change to the L, M or S quantity is
        /// reported as a Quality change, a change to K1dt401 is reported as a Context change, and
        /// any other property is ignored.
        /// </summary>
        protected override void CustomPropertyChanged(PropertyChangedEventArgs arg)
        {
            // Change notifications can arrive while no item is bound, and the casts below need
            // one.
            if (BindingContext == null)
            {
                return;
            }

            if (arg.PropertyName == FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt011n)
                || arg.PropertyName == FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt012n)
                || arg.PropertyName == FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt013n)
                )
            {
                var item = (Winton.Lanvivex.Service.Model.Wbik1dt)BindingContext;
                // ForceUpdateSize is called only when at least one view changed visibility, so a
                // quantity edit that leaves the layout as it is does not remeasure the row.
                if (SetExtendVisible(BillCartChangeBy.Quality, item))
                {
                    ForceUpdateSize();
                }
            }
            else if (arg.PropertyName == FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt401))
            {
                var item = (Winton.Lanvivex.Service.Model.Wbik1dt)BindingContext;
                if (SetExtendVisible(BillCartChangeBy.Context, item))
                {
                    ForceUpdateSize();
                }
            }
        }


        /// <summary>
        /// The order of children here is their order on screen: header with switch, divider line,
        /// quantity editors, then the spec and recorded-quantity line in the UNACTIVE color. Render
        /// must run before SetExtendVisible can change anything, because it fills the view fields.
        /// </summary>
        protected override void Render(StackLayout wrapper)
        {
            AddItemHeaderRow(wrapper);
            wrapper.Children.Add(ViewHelper.GetRowFrameLine());
            AddUnitQualityRow(wrapper);
            AddSpecQualityUnitRow(wrapper, TextColorType.UNACTIVE);
        }

        /// <summary>
        /// Compares each stored view's current IsVisible with the wanted state, assigns only where
        /// they differ, and returns true if any assignment happened. For example, if K1dt401 goes
        /// from true to false and the unit rules stay the same, only LblQualityUnit flips and the
        /// result is true. A second call with the same item then returns false.
        /// </summary>
        protected override bool SetExtendVisible(BillCartChangeBy changeBy, Winton.Lanvivex.Service.Model.Wbik1dt item)
        {
            var needUpdateSize = false;

            // A null item counts as K1dt401 not set, which hides the recorded-quantity line. The
            // four unit rules are decided by BillForm.
            var K1dt401 = item != null && item.K1dt401.IsTrue();
            var TotalQuality = BillForm.IsTotalQualityVisible(item);
            var LUnit = BillForm.IsLUnitVisible(item);
            var MUnit = BillForm.IsMUnitVisible(item);
            var SUnit = BillForm.IsSUnitVisible(item);

            if (TotalQualityView != null && TotalQualityView.IsVisible != TotalQuality)
            {
                TotalQualityView.IsVisible = TotalQuality;
                needUpdateSize = true;
            }
            if (LUnitQualityView != null && LUnitQualityView.IsVisible != LUnit)
            {
                LUnitQualityView.IsVisible = LUnit;
                needUpdateSize = true;
            }
            if (MUnitQualityView != null && MUnitQualityView.IsVisible != MUnit)
            {
                MUnitQualityView.IsVisible = MUnit;
                needUpdateSize = true;
            }
            if (SUnitQualityView != null && SUnitQualityView.IsVisible != SUnit)
            {
                SUnitQualityView.IsVisible = SUnit;
                needUpdateSize = true;
            }
            if (LblQualityUnit != null && LblQualityUnit.IsVisible != K1dt401)
            {
                LblQualityUnit.IsVisible = K1dt401;
                needUpdateSize = true;
            }
            return needUpdateSize;
        }

        /// <summary>
        /// Header row: the item's K1dt002 text, with the switch to its right.
        /// </summary>
        private void AddItemHeaderRow(StackLayout wrapper)
        {
            var itemFormRowContainer = ViewHelper.GetItemRowContainer1();
            itemFormRowContainer.StyleIndexFormRow1();

            var lblK1dt002Title = ViewHelper.GetLabelBind(FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt002), ViewFieldType.TEXT,
                                                          LayoutOptions.StartAndExpand, TextColorType.TEXT);
            // NoWrap keeps long K1dt002 text on one line instead of making the header row taller.
            lblK1dt002Title.LineBreakMode = LineBreakMode.NoWrap;
            itemFormRowContainer.Children.Add(lblK1dt002Title);

            // The callback reads K1dt401 from the bound item and does not use the bool value
            // passed to it.
            var formSwitcher = GetFormSwitcher(FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt401), (s) =>
                                                                                    {
                                                                                        if (BindingContext == null)
                                                                                        {
                                                                                            return;
                                                                                        }

                                                                                        var bindValue = (Winton.Lanvivex.Service.Model.Wbik1dt)BindingContext;

                                                                                        // Switching off sets K1dt011n, K1dt012n, K1dt013n,
                                                                                        // K1dt101 and K1dt202 to 0 in one chained
                                                                                        // assignment. Switching on leaves the existing
                                                                                        // values unchanged.
                                                                                        if (bindValue.K1dt401.IsFalse())
                                                                                        {
                                                                                            bindValue.K1dt011n =
                                                                                                bindValue.K1dt012n =
                                                                                                bindValue.K1dt013n =
                                                                                                    bindValue.K1dt101 =
                                                                                                        bindValue.K1dt202 = 0M;
                                                                                        }

                                                                                        // This runs on every switch change, on or off, and
                                                                                        // runs after any zeroing so the checkout is rebuilt
                                                                                        // from the updated values.
                                                                                        BillForm.RefreshCheckOut();
                                                                                    });
            itemFormRowContainer.Children.Add(formSwitcher);

            wrapper.Children.Add(itemFormRowContainer);
        }

        /// <summary>
        /// Builds the labelled switch: a 40-wide label from the 盤點 translation, and a WuiCheckBox
        /// whose Checked property is bound to the given field path. Each CheckedChanged event
        /// passes its bool argument on to onCheckedChanged.
        /// </summary>
        private StackLayout GetFormSwitcher(string field, Action<bool> onCheckedChanged)
        {
            var formSwitcherContainer = new StackLayout();
            formSwitcherContainer.StyleItemRow1();

            var formSwitcherLbl = ViewHelper.GetLabel(LanvivexTranslate.Wbp3003.盤點);
            formSwitcherLbl.HorizontalOptions = LayoutOptions.End;
            formSwitcherLbl.WidthRequest = 40;
            formSwitcherContainer.Children.Add(formSwitcherLbl);

            var formSwitcherCb = new WuiCheckBox("icon_turn_on.png", "icon_turn_off.png");

            // No Source is set, so the path resolves against the inherited BindingContext, which
            // is the row's Wbik1dt item.
            formSwitcherCb.SetBinding(ToggleView.CheckedProperty, new Binding() { Path = field });
            formSwitcherCb.image.HorizontalOptions = LayoutOptions.End;
            formSwitcherCb.image.WidthRequest = 40;
            formSwitcherCb.CheckedChanged += (s, e) =>
                                             {
                                                 onCheckedChanged(e);
                                             };
            formSwitcherContainer.Children.Add(formSwitcherCb);

            return formSwitcherContainer;
        }

        /// <summary>
        /// Creates the L, M, S and total editors. Each one is a label bound to a unit field
        /// (K1dt011, K1dt012, K1dt013 or K1dt005) plus a QualityView with its own options from
        /// BillForm. All four are added, and SetExtendVisible decides later which ones show. The
        /// container is passed to ViewHelper.AddItemImageRows1 with the current page instead of
        /// being added to wrapper directly.
        /// </summary>
        private void AddUnitQualityRow(StackLayout wrapper)
        {
            var itemFormRowContainer = ViewHelper.GetItemRowContainer1();

            LUnitQualityView = GetUnitQualityView(this, CurrentPage, Resource, FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt011)
                                                  , BillForm.GetLQualityViewOptions());
            MUnitQualityView = GetUnitQualityView(this, CurrentPage, Resource, FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt012)
                , BillForm.GetMQualityViewOptions());
            SUnitQualityView = GetUnitQualityView(this, CurrentPage, Resource, FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt013)
                , BillForm.GetSQualityViewOptions());
            TotalQualityView = GetUnitQualityView(this, CurrentPage, Resource, FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt005)
                , BillForm.GetQualityOptions());

            itemFormRowContainer.Children.Add(LUnitQualityView);
            itemFormRowContainer.Children.Add(MUnitQualityView);
            itemFormRowContainer.Children.Add(SUnitQualityView);
            itemFormRowContainer.Children.Add(TotalQualityView);

            ViewHelper.AddItemImageRows1(wrapper, itemFormRowContainer, CurrentPage);
        }

        /// <summary>
        /// Spec line: K1dt003 on the left, then LblQualityUnit, which shows the K1dt101 quantity
        /// with its K1dt005 unit. SetExtendVisible shows LblQualityUnit only while K1dt401 is true.
        /// Render passes UNACTIVE, so both parts use that color.
        /// </summary>
        private void AddSpecQualityUnitRow(StackLayout wrapper, TextColorType fieldColor = TextColorType.TEXT)
        {
            var stackLayout1 = new StackLayout();
            stackLayout1.StyleItemQualityView2();
            stackLayout1.Children.Add(ViewHelper.GetLabelBindSmall(FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt003), ViewFieldType.STRING,
                                                                   LayoutOptions.StartAndExpand, fieldColor));


            LblQualityUnit = GetQualityUnit(FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt101)
                , FieldHelper.GetTableFieldString<Winton.Lanvivex.Service.Model.Wbik1dt>(p => p.K1dt005), fieldColor);
            stackLayout1.Children.Add(LblQualityUnit);
            wrapper.Children.Add(stackLayout1);
        }

        /// <summary>
        /// Shows the quantity and unit side by side as two small bound labels. The quantity uses
        /// QUALITY formatting and the unit uses plain TEXT.
        /// </summary>
        private StackLayout GetQualityUnit(string qualityField, string unitField, TextColorType fieldColor = TextColorType.TEXT)
        {
            var stackLayout1 = new StackLayout();
            stackLayout1.StyleItemRow1();
            stackLayout1.Children.Add(ViewHelper.GetLabelBindSmall(qualityField, ViewFieldType.QUALITY, fieldColor: fieldColor));
            stackLayout1.Children.Add(ViewHelper.GetLabelBindSmall(unitField, ViewFieldType.TEXT, fieldColor: fieldColor));
            return stackLayout1;
        }

        /// <summary>
        /// The cell itself is passed to QualityView together with the page, resource and options.
        /// The unit label drawn with the editor always uses the UNACTIVE color.
        /// </summary>
        private StackLayout GetUnitQualityView(ViewCell cell, IPageHelper page, IAppResourceModel resource, string unitField, QualityViewOptions options)
        {
            var stackLayout1 = new StackLayout();
            stackLayout1.StyleItemQualityView2();
            stackLayout1.Children.Add(ViewHelper.GetLabelBindSmall(unitField, ViewFieldType.STRING,
                                                                   LayoutOptions.StartAndExpand, TextColorType.UNACTIVE));

            stackLayout1.Children.Add(new QualityView(cell, page, resource, options));
            return stackLayout1;
        }
    }
}
