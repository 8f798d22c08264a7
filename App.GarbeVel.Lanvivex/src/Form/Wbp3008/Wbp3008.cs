/*
 * Drives one kind of bill (Wbw3008) in which the user enters a quantity K1dt103 for each detail
 * line and the form compares it with K1dt102. Whenever a quantity is set, K1dt104 and K1dt202 are
 * recomputed and the checkout is refreshed. A line counts as in the cart only while K1dt103 is
 * above zero. Clearing the cart resets every cart line to that empty state. Previewing with the 稽核
 * command posts to the Approve endpoint instead of the base preview.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using _ = Winton.Lanvivex.Service.Pcl._;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008 : BillForm<
        Wbp3008AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbw3008OutputModel,
        Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008(IPageHelper pageRef, MenuModel menuModel)
            : base(pageRef, menuModel, "Wbw3008", "App2/Wbp3008")
        { }

        /// <summary>
        /// Adds a font-color rule on top of the shared options. For example, K1dt102 = 10 and
        /// K1dt103 = 8 shows ERROR, while equal values return null.
        /// </summary>
        public override QualityViewOptions GetQualityOptions()
        {
            var result = GetOptions();
            result.GetFontColor += (item) =>
            {
                if (item.K1dt102 != item.K1dt103)
                {
                    return TextColorType.ERROR;
                }

                return null;
            };
            return result;
        }

        /// <summary>
        /// Returns the shared options without the mismatch color rule.
        /// </summary>
        public QualityViewOptions GetQualityOptionsNewPage()
        {
            return GetOptions();
        }

        public QualityViewOptions GetOptions()
        {
            // Limits the editable quantity to the range 0 to 1,000,000. The cart test reuses
            // IsAddToCart, so the view and the cart agree on which lines belong.
            var result = new QualityViewOptions
            {
                Field = _.Model.Wbik1dt.K1dt103,
                GetMaxValue = (item) => new decimal(1000000),
                GetMinValue = (item) => 0m,
                GetQuality = (item) => item.K1dt103,
                IsAddToCart = (item) => IsAddToCart(item as Wbik1dt)
            };
            // Null values count as zero. For example, K1dt102 = 10, a new quantity of 7 and
            // K1dt201 = 2.5 give K1dt104 = round(3) and K1dt202 = round(17.5), each using its own
            // precision rule. RefreshCheckOut runs last so the checkout sees the updated totals.
            result.SetQuality += (s, e) =>
            {
                e.Item.K1dt103 = e.Quality;
                e.Item.K1dt104 = Resource.PrecisionSetting.Lpdt036Round(e.Item.K1dt102.NullToZero() - e.Item.K1dt103.NullToZero());
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt103.NullToZero() * e.Item.K1dt201.NullToZero());
                RefreshCheckOut();
            };
            return result;
        }

        /// <summary>
        /// Removes from BillData.NewItemDetails, in place, every entry whose K1dt001 matches an
        /// item already in Items. This keeps lines already on the bill from being offered again.
        /// The same list is returned, possibly empty.
        /// </summary>
        public override List<Wbik1dt> GetAddItemDetails()
        {
            if (BillData.NewItemDetails.HasItem())
            {
                var details = new List<string>();
                foreach (var item in Items)
                {
                    details.Add(item.K1dt001);
                }

                details = details.Distinct().ToList();

                if (details.HasItem())
                {
                    BillData.NewItemDetails.RemoveAll(c => details.Exists(w => w == c.K1dt001));
                }
            }
            return BillData.NewItemDetails;
        }

        /// <summary>
        /// Drops a line from the checkout once its quantity is no longer above zero.
        /// </summary>
        public override void CheckRemoveFromCheckoutList(Wbik1dt item)
        {
            if (!IsAddToCart(item))
            {
                CheckoutItems.Remove(item);
            }
        }

        // 欠驗不列入倉儲
        public override bool IsAddToCart(Wbik1dt item)
        {
            return item.K1dt103.IsGreaterThanZero();
        }

        public override void ClearCart()
        {
            // Copies the checkout items into a separate list; the reset loop below runs over that
            // list.
            var list = new List<Wbik1dt>();

            foreach (var item in CheckoutItems)
            {
                list.Add(item);
            }

            foreach (var item in list)
            {
                // K1dt103 and K1dt202 are reset; K1dt104 goes back to the full expected quantity.
                item.K1dt103 = 0m;
                // Sets K1dt104 to the value SetQuality would produce with K1dt103 at zero.
                item.K1dt104 = Resource.PrecisionSetting.Lpdt036Round(item.K1dt102.NullToZero());
                item.K1dt202 = 0m;
            }

            // The collection is emptied only after every line is reset, and RefreshCheckOut then
            // redraws from the cleared state.
            CheckoutItems.Clear();
            RefreshCheckOut();
        }

        protected override async Task<(PostAsyncResult, Wbw3008OutputModel)> Preview(string k1mf100, string previewFromCommand = "")
        {
            // Only the 稽核 command takes this path; every other command falls through to the base
            // preview.
            if (previewFromCommand == LanvivexTranslate.Wbp3008.稽核)
            {
                var api = ApiRoot + "/Approve";
                var data = await Post<Wbw3008OutputModel>(api, new BillInputModel
                {
                    K1mf100 = k1mf100
                });

                // When the post result says not to continue, the response is returned without
                // replacing BillData.
                if (data.Item1.IsContinue == false)
                {
                    return data;
                }

                BillData = data.Item2;

                return data;
            }
            else
                return await base.Preview(k1mf100, previewFromCommand);

        }

        /// <summary>
        /// Builds four timeline entries in a fixed order. The last one shows the 差異稽核 status from
        /// OtherBillState and passes 40 unchanged.
        /// </summary>
        public override List<Function.Views.TimelineEvent> GetPreviewTimelines()
        {
            return new List<Function.Views.TimelineEvent>()
            {
                TimelineService.GetNewOne(this.PreviewOnePageItem),
                TimelineService.GetConfirmed(this.PreviewOnePageItem),
                TimelineService.GetSendToErp(this.PreviewOnePageItem),
                TimelineService.GetOtherBillStatus(LanvivexTranslate.BillStatus.差異稽核, this.PreviewOnePageItem.OtherBillState, 40)
            };
        }
    }
}
