/*
 * Adapts the generic BillForm to the Wbw3022 bill, whose form title and page header are 採購訂單 and
 * 採購詳情. It defines how a detail line's K1dt101 and K1dt110 values are edited and recalculated,
 * which lines count as in the checkout cart, and the server actions the form offers. Every edit
 * setter rounds the entered value, recomputes K1dt202 and then calls RefreshCheckOut, so the
 * totals follow each change. Each server action posts to an endpoint under ApiRoot and shows any
 * returned message. The report flow shares state: NewSendReport stores the server's model in
 * SendReportInputModel, and the page's OnSend event later makes SendReport post that same object.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Winton.Core;
using Winton.Core.App;
using Winton.Core.Base;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using Winton.Lanvivex.Service.Model;
using Winton.Apos.Service.Pcl.Function;
using Newtonsoft.Json;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.ViewModels;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    /// <summary>
    /// 採購詳情表單
    /// </summary>
    public class Wbp3022 : BillForm
        <
        Wbp3022AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3022Wbik1dt,
        Wbw3022InputModel,
        Wbw3022OutputModel,
        Wbp3022AppOnePageOutputModel
        >
    {
        /// <summary>
        /// Endpoint used by CloseDown to change the bill's state.
        /// </summary>
        protected string UrlUpdateEndState => ApiRoot + "/UpdateMasterState";
        protected string UrlDivert => ApiRoot + "/Divert";
        protected string UrlNewSendReport => ApiRoot + "/NewSendReport";
        protected string UrlSendReport => ApiRoot + "/SendReport";
        /// <summary>
        /// 採購訂單表單
        /// </summary>
        public Wbp3022(IPageHelper pageRef, MenuModel menuModel)
            : base(
                  pageRef,
                  menuModel,
                  "Wbw3022",
                  "App2/Wbp3022"
                  )
        {
        }

        /// <summary>
        /// Builds the editor options for K1dt110, used alongside the K1dt101 editor from
        /// GetQualityOptions; there is no upper limit, the lower limit is 0, and the editor is
        /// disabled when K1dt004 equals K1dt011d.
        /// </summary>
        public QualityViewOptions GetPriceQualityOptions()
        {
            return new QualityViewOptions()
            {
                Field = nameof(Wbik1dt.K1dt110),
                IsAddToCart = (IBillWbik1dt i) => IsAddToCart((Wbw3022Wbik1dt)i),
                GetQuality = i => i.K1dt110,
                GetMaxValue = i => null,
                GetMinValue = _ => 0,
                ToggleDisabled = i => i.K1dt004 == i.K1dt011d,
                SetQuality = (s, e) =>
                {
                    // The order matters: K1dt110 is rounded first, then K1dt202 is computed from
                    // the rounded value. For example, K1dt201 = 2.5 and K1dt110 = 4 give 10 before
                    // Lpdt043Round, and null values count as 0.
                    e.Item.K1dt110 = this.Resource.PrecisionSetting.Lpdt036Round(e.Quality);
                    e.Item.K1dt202 = this.Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Item.K1dt110.NullToZero());
                    this.RefreshCheckOut();
                },
            };
        }

        /// <summary>
        /// Builds the editor options for K1dt101, which also decides cart membership through
        /// IsAddToCart; the value is shown in the error colour when K1dt102 is above zero and
        /// differs from K1dt101 (K1dt102 = 5, K1dt101 = 3 gives ERROR, a null K1dt102 gives the
        /// default colour).
        /// </summary>
        public override QualityViewOptions GetQualityOptions()
        {
            return new QualityViewOptions()
            {
                Field = nameof(Wbik1dt.K1dt101),
                IsAddToCart = (IBillWbik1dt i) => IsAddToCart((Wbw3022Wbik1dt)i),
                GetQuality = i => i.K1dt101,
                GetMaxValue = i => null,
                GetMinValue = _ => 0,
                GetFontColor = i => i.K1dt102.NullToZero() > 0M && i.K1dt101 != i.K1dt102 ? TextColorType.ERROR : (TextColorType?)null,
                SetQuality = (s, e) =>
                {
                    e.Item.K1dt101 = Resource.PrecisionSetting.Lpdt036Round(e.Quality);
                    // Derives K1dt110 from the new K1dt101 through the bill's unit table, for the
                    // line's K1dt001, K1dt004 and K1dt011d, at the Lpdt036 precision, so editing
                    // K1dt101 also overwrites any K1dt110 that was entered directly.
                    e.Item.K1dt110 = UnitHelper.TransformUnit(this.BillData.Units, e.Item.K1dt001, e.Item.K1dt004, e.Item.K1dt011d, e.Item.K1dt101, this.Resource.PrecisionSetting.Lpdt036);
                    e.Item.K1dt202 = this.Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Item.K1dt110.NullToZero());
                    this.RefreshCheckOut();
                },
            };
        }

        /// <summary>
        /// Drops a line from the checkout list once its K1dt101 is no longer above zero, for
        /// example after it is edited down to 0.
        /// </summary>
        public override void CheckRemoveFromCheckoutList(Wbw3022Wbik1dt data)
        {
            if (!IsAddToCart(data))
                CheckoutItems.Remove(data);
        }
        public override bool IsAddToCart(Wbw3022Wbik1dt item)
        {
            return item.K1dt101.IsGreaterThanZero();
        }

        /// <summary>
        /// Zeros K1dt101, K1dt110 and K1dt202 on every line in the checkout list before the list is
        /// emptied, because after Clear those lines can no longer be reached from it; the totals
        /// are refreshed last.
        /// </summary>
        public override void ClearCart()
        {
            List<Wbik1dt> removeList = new List<Wbik1dt>();
            foreach (Wbw3022Wbik1dt data in CheckoutItems)
            {
                removeList.Add(data);
            }
            foreach (Wbik1dt data in removeList)
            {
                data.K1dt101 = 0M;
                data.K1dt110 = 0M;
                data.K1dt202 = 0M;
            }
            CheckoutItems.Clear();
            this.RefreshCheckOut();
        }

        /// <summary>
        /// Set by NewSendReport and read by SendReport, so SendReport posts whatever the report
        /// page holds.
        /// </summary>
        public SendReportInputModel SendReportInputModel { get; set; }

        /// <summary>
        /// Fetches a report model for the bill number, opens SendReportPage on it, and wires the
        /// page's OnSend to SendReport.
        /// </summary>
        internal async Task<bool> NewSendReport(string billNo)
        {
            (bool IsSuccess, SendReportInputModel data)
                = await Post<SendReportInputModel>(UrlNewSendReport, new { BillNo = billNo }, showLoading: true);
            if (!IsSuccess)
                return true;
            this.SendReportInputModel = data;
            var reportPage = new SendReportPage(this.SendReportInputModel);
            reportPage.OnSend += ReportPage_OnSend;
            await this.PushAsync(reportPage);
            return true;
        }

        private async void ReportPage_OnSend()
        {
            await this.SendReport();
        }

        /// <summary>
        /// Posts the stored report model and shows the server's message only when the call succeeds
        /// and the message is non-blank.
        /// </summary>
        internal async Task<bool> SendReport()
        {
            (bool IsSuccess, AppCUDOutputModel data)
                = await Post<AppCUDOutputModel>(UrlSendReport, this.SendReportInputModel, showLoading: true);
            if (IsSuccess && data != null && data.Message.IsNotNullAndTrimEmpty())
            {
                await Alert(data.Message);
            }
            return true;
        }
        public async void ToMailPage(string billNo)
        {
            await this.NewSendReport(billNo);
        }
        /// <summary>
        /// Asks the user to confirm first; declining returns true without a request, and a failed
        /// post returns false.
        /// </summary>
        public async Task<bool> Divert(string billNo)
        {
            if (!await this.MsgYesNo(LanvivexTranslate.Wbp3022.您確認要轉出到進貨單嗎))
            {
                return true;
            }
            (bool success, AppCUDOutputModel data)
                = await this.Post<AppCUDOutputModel>(UrlDivert, new { BillNo = billNo }, showLoading: true);
            if (!success)
                return false;
            if (data.Message.IsNotNullAndTrimEmpty())
            {
                await Alert(data.Message);
            }
            // 轉到
            await ((App.Current as App).ViewModel.RenderPackage("WBP3023", BillFormOptions.TASK_CLOSE_TO_WBP3023_INDEX, (string)data.Data, ViewModels.CloseToPage.ToStart));
            return true;
        }

        /// <summary>
        /// Posts state 2 for the given bill GUID and returns the post's success flag, showing a
        /// message only on success.
        /// </summary>
        public async Task<bool> CloseDown(Guid? billGuid)
        {
            (bool success, AppCUDOutputModel data)
                = await this.Post<AppCUDOutputModel>(UrlUpdateEndState, new { BillGuid = billGuid, State = 2 }, showLoading: true);
            if (success)
            {
                if (data != null && data.Message.IsNotNullAndTrimEmpty())
                {
                    await Alert(data.Message);
                }
            }
            return success;
        }

        /// <summary>
        /// Three standard steps, then three steps driven by OtherBillState at the thresholds 40, 50
        /// and 90.
        /// </summary>
        public override List<TimelineEvent> GetPreviewTimelines()
        {
            return new List<TimelineEvent>()
            {
                TimelineService.GetNewOne(this.PreviewOnePageItem),
                TimelineService.GetConfirmed(this.PreviewOnePageItem),
                TimelineService.GetSendToErp(this.PreviewOnePageItem),
                TimelineService.GetOtherBillStatus(LanvivexTranslate.BillStatus.轉進貨, PreviewOnePageItem.OtherBillState, 40),
                TimelineService.GetOtherBillStatus(LanvivexTranslate.BillStatus.進貨, PreviewOnePageItem.OtherBillState, 50),
                TimelineService.GetOtherBillStatus(LanvivexTranslate.BillStatus.結案, PreviewOnePageItem.OtherBillState, 90),
            };
        }
        public override BillFormPageSetting GetPageSetting()
        {
            var setting = base.GetPageSetting();
            setting.CustomIndexPageTitle = LanvivexTranslate.Wbp3022.採購訂單;
            setting.IsCheckoutListClickToScrollAndClose = true;
            return setting;
        }
    }
}
