/*
 * Sets up a bill form whose quantity edits drive the cart. GetQualityOptions binds the quantity
 * field K1dt102 and shows it in the error colour when it differs from K1dt101. Each time the
 * quantity is set, it recomputes K1dt202 as K1dt201 times the quantity, rounded, and then
 * refreshes checkout. An item counts as in the cart only while K1dt102 is above zero, and
 * CheckRemoveFromCheckoutList drops items that fall below that. GetPreviewTimelines builds four
 * timeline entries from PreviewOnePageItem.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.Views;
using System;
using System.Collections.Generic;
using Winton.Core;
using Winton.Core.App;
using Winton.Core.Base;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3010
{
    public class Wbp3010 : ViewModels.BillForm<Wbp3010AppGetResourceOutputModel,
        Wbik1mf,
        Wbp3010AppDetailModel,
        Wbp3010InputModel, Wbp3010OutputModel,
        Wbp3010AppOnePageOutputModel>
    {
        public Wbp3010(IPageHelper pageRef, MenuModel menuModel) : base(pageRef, menuModel, "Wbw3010", "App2/Wbp3010")
        {
        }

        public override bool IsOnePageListViewClickToBrowse(IBillStatus item)
        {
            // Only bill states 0, 5 and 10 open the clicked item for browsing; every other state
            // returns false.
            if (item.BillState == 0
                || item.BillState == 5
                || item.BillState == 10)
            {
                return true;
            }
            return false;
        }

        public override QualityViewOptions GetQualityOptions()
        {
            var op = new QualityViewOptions()
            {
                Field = "K1dt102",
                GetMaxValue = item => null,
                GetMinValue = item => 0,
                GetQuality = item => item.K1dt102,
                IsAddToCart = item => IsAddToCart(item as Wbp3010AppDetailModel)
            };
            op.GetFontColor += item =>
            {
                // The comparison also counts a null on just one side as a difference and returns
                // ERROR; when the two are equal it returns null.
                return item.K1dt101 != item.K1dt102 ? TextColorType.ERROR : (TextColorType?)null;
            };
            op.SetQuality += (s, e) =>
            {
                e.Item.K1dt102 = e.Quality;
                // Null values on either side count as zero, so a missing price gives a rounded 0.
                // For example, K1dt201 12.5 and quantity 3 give 37.5 before Lpdt043Round.
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Quality.NullToZero());
                // This is called only after both the quantity and the amount are assigned, so the
                // refresh sees the new values.
                RefreshCheckOut();
            };

            return op;
        }

        public override void CheckRemoveFromCheckoutList(Wbp3010AppDetailModel item)
        {
            // This uses the same rule as IsAddToCart, so a quantity edited down to 0 or cleared
            // takes the item out of CheckoutItems.
            if (!IsAddToCart(item))
            {
                CheckoutItems.Remove(item);
            }
        }

        public override bool IsAddToCart(Wbp3010AppDetailModel item)
        {
            // A null quantity counts as 0, so null, zero and negative quantities all leave the
            // item out of the cart.
            return item.K1dt102.NullToZero() > 0;
        }

        /// <summary>
        /// Cart items are left untouched, and Wbp3010CartPage also reports the cart as not
        /// clearable.
        /// </summary>
        public override void ClearCart()
        {
        }

        public override List<TimelineEvent> GetPreviewTimelines()
        {
            var ret = new List<TimelineEvent>();

            var status = new Dictionary<string, DateTime?>();

            // The local status dictionary gets an s5 entry dated K1mf999 only when K1mf006 is true
            // or K1mf004 has a value; otherwise it stays empty.
            if (PreviewOnePageItem.K1mf006.IsTrue() || PreviewOnePageItem.K1mf004.HasValue)
            {
                status.Add("s5", PreviewOnePageItem.K1mf999);
            }
            ret.Add(TimelineService.GetOtherBillStatus(LanvivexTranslate.BillStatus.撥出, PreviewOnePageItem.OtherBillState, 0));
            // An s5 stamp already in OtherBillState is preferred. Only when it is missing does the
            // second entry fall back to the local dictionary, which may be empty.
            if (PreviewOnePageItem.OtherBillState.ContainsKey("s5"))
            {
                ret.Add(TimelineService.GetOtherBillStatus(LanvivexTranslate.Wbp3005.撥入, PreviewOnePageItem.OtherBillState, 5));
            }
            else
            {
                ret.Add(TimelineService.GetOtherBillStatus(LanvivexTranslate.Wbp3005.撥入, status, 5));
            }
            // Entries are appended in a fixed order: the two GetOtherBillStatus results, then
            // GetConfirmed, then GetSendToErp.
            ret.Add(TimelineService.GetConfirmed(PreviewOnePageItem));
            ret.Add(TimelineService.GetSendToErp(PreviewOnePageItem));
            return ret;
        }

        /// <summary>
        /// Returns null instead of a row when the field is hidden, so callers must check the result
        /// before adding it. The value label binds to the field as a quantity and uses
        /// fieldColorQuality.
        /// </summary>
        public StackLayout GetNameColonValue(IAppResourceModel resource, string field,
            LayoutOptions? horizontalOptions = null,
            TextColorType fieldColorQuality = TextColorType.UNACTIVE)
        {
            var root = new StackLayout();
            root.StyleItemRow1();
            if (horizontalOptions.HasValue)
            {
                root.HorizontalOptions = horizontalOptions.Value;
            }
            if (!resource.IsVisible(field))
            {
                return null;
            }
            // The name label gets horizontalOptions even when it is null.
            root.Children.Add((resource.GetName(field) + ":")
                .GetLabelSmall(horizontalOptions, TextColorType.UNACTIVE));
            root.Children.Add(field.GetFormValueLabel1Small(ViewFieldType.QUALITY,
                fieldColorQuality));
            return root;
        }
    }
}
