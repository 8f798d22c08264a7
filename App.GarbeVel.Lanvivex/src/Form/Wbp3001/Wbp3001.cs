/*
 * Runs an order bill form on top of BillForm. It keeps cart lines, their quantity limits, tiered
 * prices and line amounts, and the checkout count and total, all in step as the user edits
 * quantities. A quantity change on a line with gifts, promotions or buy-together rules starts a
 * debounced GetActivityResult request, and the server's answer rewrites the dependent gift, promo
 * and buy-together lines. SetQualityK1dt001 and SetActivityTimer are shared between quantity edits
 * so that a pending refresh is flushed when another line is edited. CheckoutPromoItems and
 * CheckoutFreeItems are filled by cart validation and read back when the save input is built, so
 * validation must run before save. The sales-forecast components are cached between uses and
 * dropped after browse and save.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.GarbeVel.Lanvivex.ViewModels;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Xamarin.Forms;
using Winton.Lanvivex.Model;
using Winton.Lanvivex2.Service.Form.Bill3001;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;
using Winton.Lanvivex.Service.Model;
using App.GarbeVel.Lanvivex.Components;
using App.GarbeVel.Lanvivex.Form.Wbp3001.SalesForecast;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001
{
    /// <summary>
    /// The type arguments give BillForm the resource, header, line, input, output and one-page
    /// models. The overrides below are the hooks BillForm calls during browse, cart validation,
    /// save and quantity editing.
    /// </summary>
    public class Wbp3001 : BillForm<Wbp3001AppGetResourceOutputModel, Wbw3001Wbik1mf, Wbw3001Wbik1dt,
                      Wbw3001InputModel, Wbw3001OutputModel, Wbp3001AppOnePageOutputModel>
    {
        /// <summary>
        /// Both endpoint URLs are built from ApiRoot on each read. ApiGetActivityResult is posted
        /// by RefreshActivityResult and ApiStandardSalesForecast by StandardSalesForecast.
        /// </summary>
        private string ApiGetActivityResult => ApiRoot + "/GetActivityResult";
        private string ApiStandardSalesForecast => ApiRoot + "/StandardSalesForecast";

        /// <summary>
        /// K1dt001 of the line whose quantity changed last. OnK1dt102Changed compares it with the
        /// newly edited line to decide whether a pending activity refresh for the previous line
        /// must run first.
        /// </summary>
        private string SetQualityK1dt001 { get; set; }
        /// <summary>
        /// Debounce timer from Utility.DelayExecute for the pending activity refresh. It is null
        /// until a line with gifts, promotions or buy-together rules changes, and it is set back to
        /// null when a newer change or a switch to another line cancels it.
        /// </summary>
        private System.Timers.Timer SetActivityTimer { get; set; }

        /// <summary>
        /// Promo lines as returned by the last cart validation. They are written in
        /// AfterValidateCart and sent back in GetSaveInput, and stay null until a validation has
        /// completed.
        /// </summary>
        public List<Wbw3001Wbik1dt> CheckoutPromoItems { get; set; }
        public List<Wbw3001Wbik1dt> CheckoutFreeItems { get; set; }

        /// <summary>
        /// The constructor passes the form code and route to BillForm. It starts the debounce state
        /// empty, so the first quantity change never counts as a switch from another line.
        /// </summary>
        public Wbp3001(IPageHelper pageRef, MenuModel menuModel) :
                base(pageRef, menuModel, "Wbw3001", "App2/Wbp3001")
        {
            SetQualityK1dt001 = string.Empty;
            SetActivityTimer = null;
        }

        #region override方法

        public override bool IsOnePageListViewClickToBrowse(IBillStatus item)
        {
            // Only bill states 0, 10 and 40 open in browse mode from the one-page list.
            return item.BillState == 0 || item.BillState == 10 || item.BillState == 40;
        }

        public override BillFormPageSetting GetPageSetting()
        {
            // Starts from the base settings and replaces only the index page title, so every other
            // page setting keeps BillForm's defaults.
            var setting = base.GetPageSetting();
            setting.CustomIndexPageTitle = LanvivexTranslate.Wbp3001.叫貨訂單;
            return setting;
        }

        /// <summary>
        /// Returns true for every flag. Only "jsob001" gets extra handling here, and any other flag
        /// falls through unchanged.
        /// </summary>
        protected override async Task<bool> CustomBrowseNotConfinue(PostAsyncResult result, Wbw3001OutputModel data)
        {
            /* HACK : 檢查 602A-可抵扣餘額與使用明細 */
            switch (result.NotContinueFlag)
            {
                // The server stops with flag "jsob001" to make the user pick an option. The chosen
                // value is sent back as NewById in a new browse.
                case "jsob001":
                    {
                        // The selector shows the balance view from CreateK1mf305InfoView above the
                        // server-supplied options, so the user sees the amounts while choosing.
                        TextValueModel selected = await ShowSelector(new SelectorViewOption
                        {
                            Title = data.Jsob001Option.Title,
                            Options = data.Jsob001Option.Options,
                            Cancel = TranslateCore.取消,
                            GetCustomTopView = () =>
                            {
                                return CreateK1mf305InfoView(data);
                            }
                        });
                        // A cancelled selector returns null, and then no new browse is made.
                        if (selected != null)
                        {
                            // The callback edits the browse input before it is posted, so this new
                            // browse carries the picked value and nothing else is changed here.
                            var browsed = await ToBrowse(true, null, false, (Wbw3001InputModel input) =>
                            {
                                input.NewById = selected.Value;
                                return input;
                            });
                            // The cart of the picked object is where this bill started, so saving closes to the list.
                            StartedPage = browsed.startPage;
                        }
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Builds a vertical stack with two read-only money rows that show
        /// data.RqykdamntUsingInfo.Rqykdamnt and data.RqykdamntUsingInfo.UsingK1mf305. It
        /// dereferences RqykdamntUsingInfo directly, so callers must pass data where it is set.
        /// </summary>
        private View CreateK1mf305InfoView(Wbw3001OutputModel data)
        {
            var layout = new StackLayout()
            {
                Orientation = StackOrientation.Vertical
            };
            // Both rows use the same 150-unit label and text widths and end alignment, so the two
            // amounts line up in one column. Each row is built with IsLastRow set.
            layout.AddInputRow(new WInputRowOption
            {
                PG = this.page,
                LabelText = LanvivexTranslate.Wbp3001.可抵扣餘額,
                Value = data.RqykdamntUsingInfo.Rqykdamnt.ToString(),
                LabelWidth = 150,
                TextWidth = 150,
                LabelAlign = TextAlignment.End,
                Align = TextAlignment.End,
                FieldType = ViewFieldType.MONEY,
                IsLastRow = true,
            });
            layout.AddInputRow(new WInputRowOption
            {
                PG = this.page,
                LabelText = LanvivexTranslate.Wbp3001.未提交佔用金額,
                Value = data.RqykdamntUsingInfo.UsingK1mf305.ToString(),
                LabelWidth = 150,
                TextWidth = 150,
                LabelAlign = TextAlignment.End,
                Align = TextAlignment.End,
                FieldType = ViewFieldType.MONEY,
                IsLastRow = true,
            });
            return layout;
        }

        /// <summary>
        /// Cached forecast components are cleared first because they were built from the bill shown
        /// before this browse. The balance popup appears only when the server returned usage info
        /// for the loaded bill.
        /// </summary>
        protected override async Task<bool> CustomAfterBrowse()
        {
            ClearSalesForecastResult();

            /* HACK : 檢查 602A-可抵扣餘額與使用明細 */
            if (BillData.RqykdamntUsingInfo != null)
            {
                await PopupView(new PopupViewOption
                {
                    ContainerCornerRadius = 10,
                    ContainerMargin = new Thickness(0, 10),
                    Component = CreateK1mf305InfoView(BillData)
                });
            }
            return true;
        }

        /// <summary>
        /// Builds seven timeline events from PreviewOnePageItem in the listed order. The five
        /// GetOtherBillStatus entries each pair a translated label with OtherBillState and a fixed
        /// number.
        /// </summary>
        public override List<TimelineEvent> GetPreviewTimelines()
        {
            return new List<TimelineEvent>
            {
                TimelineService.GetNewOne(this.PreviewOnePageItem),
                TimelineService.GetConfirmed(this.PreviewOnePageItem),
                TimelineService.GetOtherBillStatus(LanvivexTranslate.BillStatus.付款, this.PreviewOnePageItem.OtherBillState, 20),
                TimelineService.GetSendToErp(this.PreviewOnePageItem),
                TimelineService.GetOtherBillStatus(LanvivexTranslate.BillStatus.審核, this.PreviewOnePageItem.OtherBillState, 40),
                TimelineService.GetOtherBillStatus(LanvivexTranslate.BillStatus.發貨, this.PreviewOnePageItem.OtherBillState, 60),
                TimelineService.GetOtherBillStatus(LanvivexTranslate.BillStatus.作廢, this.PreviewOnePageItem.OtherBillState, 90),
            };
        }

        public override void UpdateCheckoutList()
        {
            // CheckoutItems is rebuilt from Items on every call, so any earlier order or IsBeBuy
            // flags are replaced.
            this.CheckoutItems.Clear();
            if (this.Items.HasItem())
            {
                // Items that other cart items require ("buy together") are pulled out of the
                // normal list and appended at the end, flagged IsBeBuy. The required set is the
                // union of every NeedBuyK1dt001s, deduplicated so that no item is added twice.
                var tempItems = this.Items.Where(c => IsAddToCart(c)).ToList();
                // Example: cart lines A, B and C, where A has HasBuyTogether with NeedBuyK1dt001s
                // [B]. needBuyK1dt001s becomes [B], beBuyItems [B] and tempItems [A, C], so
                // CheckoutItems ends as A, C, B with only B flagged IsBeBuy. A required line that
                // is not in the cart is not added.
                var hasBuyTogetherItems = tempItems.Where(c => c.HasBuyTogether.IsTrue()).ToList();
                List<Wbw3001Wbik1dt> beBuyItems = new List<Wbw3001Wbik1dt>();
                if (hasBuyTogetherItems.HasItem())
                {
                    List<string> needBuyK1dt001s = new List<string>();
                    foreach (var item in hasBuyTogetherItems)
                    {
                        needBuyK1dt001s.AddRange(item.NeedBuyK1dt001s);
                    }
                    needBuyK1dt001s = needBuyK1dt001s.Distinct().ToList();

                    beBuyItems = tempItems.Where(c => needBuyK1dt001s.Contains(c.K1dt001)).ToList();
                    tempItems.RemoveAll(c => needBuyK1dt001s.Contains(c.K1dt001));
                }
                if (tempItems.HasItem())
                {
                    foreach (var item in tempItems)
                    {
                        // The flag is reset on each normal line because the same object may have
                        // been flagged IsBeBuy by an earlier call when another line still required
                        // it.
                        item.IsBeBuy = false;
                        this.CheckoutItems.Add(item);
                    }
                }

                if (beBuyItems.HasItem())
                {
                    foreach (var item in beBuyItems)
                    {
                        item.IsBeBuy = true;

                        this.CheckoutItems.Add(item);
                    }
                }
            }
        }

        public override void RefreshCheckOut()
        {
            // Quality here is a line count, not a unit sum. Each cart line counts as one, plus one
            // per earned gift line and one per bought promo line. Promo amounts are added to the
            // total; gift amounts are not.
            int quality = 0;
            // Example: two cart lines with amounts 100 and 40, where the first has 2 earned gift
            // lines and the second 1 bought promo line worth 50. quality = 1 + 2 + 1 + 1 = 5 and
            // total = 100 + 40 + 50 = 190.
            decimal total = 0;
            if (this.Items.HasItem())
            {
                foreach (var item in this.Items)
                {
                    if (IsAddToCart(item))
                    {
                        quality++;
                        // A null line amount counts as zero, so lines not yet priced still count
                        // toward the line total.
                        total += item.K1dt202.NullToZero().Value;

                        if (item.HasFree.IsTrue())
                        {
                            quality += GetEarnedFreeOrderNumbers(item.K1dt001);
                        }
                        if (item.HasPromo.IsTrue())
                        {
                            quality += GetBoughtPromoOrderNumbers(item.K1dt001);
                            total += GetBoughtPromoOrderAmount(item.K1dt001);
                        }
                    }
                }
            }
            // Only CheckOutModel is written here, and CheckoutItems is left as it is. Callers that
            // change cart membership must rebuild that list separately.
            this.CheckOutModel.Quality = quality;
            this.CheckOutModel.TotalAmount = total;
        }

        public async Task<bool> OnOrderableRemind(string k1dt001)
        {
            // Posts only the line key to OrderableRemind. The response body is not read; the
            // method confirms with an alert only when the post succeeds, and it returns true
            // either way.
            var resp = await Post<Wbw3001OutputModel>(ApiRoot + "/OrderableRemind", new
            {
                K1dt001 = k1dt001
            });
            if (resp.Item1)
            {
                await Alert(LanvivexTranslate.Wbp3001.已設定);
            }

            return true;
        }

        #endregion

        #region override : 購物車驗證

        protected override Wbw3001InputModel GetValidateCartInput(Wbw3001InputModel input)
        {
            // The base input is extended with the promo lines whose quantity is above zero, so the
            // server validates only the promotions actually bought.
            var data = base.GetValidateCartInput(input);
            data.PromoOrders = this.GetPromoOrders();
            return data;
        }

        /// <summary>
        /// 帶入伺服器算出的運費、應付金額、總計與可抵扣金額
        /// </summary>
        protected override void SetBill(Wbw3001OutputModel data)
        {
            // The base update runs first. The five summary amounts are then copied only when both
            // the local header and the returned master exist, so a response without a master
            // leaves the header untouched.
            base.SetBill(data);
            if (Header == null || data.Master == null)
                return;

            Header.K1mf301 = data.Master.K1mf301;
            Header.PaymentAmount = data.Master.PaymentAmount;
            Header.CanDoKdamnt = data.Master.CanDoKdamnt;
            Header.K1mf305Msg = data.Master.K1mf305Msg;
            Header.TotalAmount = data.Master.TotalAmount;
        }

        protected override async Task<(PostAsyncResult, Wbw3001OutputModel)> AfterValidateCart((PostAsyncResult, Wbw3001OutputModel) result)
        {
            // The base result is returned unchanged to the caller. Only its promo and free lists
            // are kept in the properties for GetSaveInput.
            var data = await base.AfterValidateCart(result);
            CheckoutPromoItems = data.Item2.PromoOrders;
            CheckoutFreeItems = data.Item2.FreeOrders;
            // When the server reports the draft (K1mf500) changed, local lines are overwritten
            // with the server's quantity, price, amount and K1dt005 values. Lines the server
            // doesn't return keep their local values. K1dt005 is copied together with K1dt005d,
            // and only when K1dt005d differs.
            if (data.Item2.SaveParams.IsK1mf500Changed.IsTrue())
            {
                await Alert(LanvivexTranslate.Wbp3001.當前叫貨單對應的叫貨底稿已經失效請重新確認該叫貨單後再保存);
                if (data.Item2.Detail.HasItem())
                {
                    foreach (var item in data.Item2.Detail)
                    {
                        // Server lines are matched to local lines by K1dt001. A server line with
                        // no local match is ignored, and no line is added.
                        var find = Items.FirstOrDefault(c => c.K1dt001 == item.K1dt001);
                        if (find != null)
                        {
                            if (find.K1dt102 != item.K1dt102)
                            {
                                find.K1dt102 = item.K1dt102;
                            }
                            if (find.K1dt201 != item.K1dt201)
                            {
                                find.K1dt201 = item.K1dt201;
                            }
                            if (find.K1dt202 != item.K1dt202)
                            {
                                find.K1dt202 = item.K1dt202;
                            }
                            if (find.K1dt005d != item.K1dt005d)
                            {
                                find.K1dt005d = item.K1dt005d;
                                find.K1dt005 = item.K1dt005;
                            }
                        }
                    }
                }
            }
            return data;
        }

        #endregion

        #region override : 儲存 / 確認
        protected override Wbw3001InputModel GetSaveInput(Wbw3001InputModel input)
        {
            // These come from the last validation, not from BillData, so the saved promotions and
            // gifts are the ones the server confirmed.
            input.PromoOrders = CheckoutPromoItems;
            input.FreeOrders = CheckoutFreeItems;

            // 銷售預測
            if (Resource.IsEnableSalesForecast.IsTrue())
            {
                // ForecastMethod 999 selects the overview forecast component. Otherwise the
                // per-bill method K1mf805 decides, and only 5 and 7 have a component. Any other
                // value saves an empty SalesForecastSaveInput, so Forecast is never null when
                // forecasting is enabled.
                if (BillData.SalesForecastConfig.ForecastMethod == ForecastMethodEnum.ByCoco)
                {
                    if (SalesForecastCoco != null)
                    {
                        input.Forecast = SalesForecastCoco.GetSaveData();
                    }
                }
                else
                {
                    switch (BillData.Master?.K1mf805)
                    {
                        case 5:
                        case 7:
                            if (SalesForecastOperation1 != null)
                            {
                                input.Forecast = SalesForecastOperation1.GetSaveData();
                            }
                            break;
                    }
                }

                if (input.Forecast == null)
                {
                    input.Forecast = new SalesForecastSaveInput();
                }
            }

            // The base GetSaveInput runs last so it receives the input with promotions, gifts and
            // forecast already set.
            return base.GetSaveInput(input);
        }

        protected override async Task CustomAfterSave()
        {
            // Forecast components are dropped before the base post-save step, so the next forecast
            // view is built from the saved bill.
            ClearSalesForecastResult();
            await base.CustomAfterSave();
        }

        #endregion

        #region 自訂部分

        public Wbp3001WbiPricConfig FindPric(string k1dt001)
        {
            // Returns the price configuration for one line key, or null when PricConfigs has no
            // entry for it.
            return BillData.PricConfigs.Find(c => c.K1dt001 == k1dt001);
        }

        /// <summary>
        /// 贈品數量大於0
        /// </summary>
        public List<Wbw3001Wbik1dt> GetFreeOrders()
        {
            // Unlike the keyed overload below, this returns only gift lines with a quantity above
            // zero, across all parent lines.
            return BillData.FreeOrders.Where(c => c.K1dt102.IsGreaterThanZero()).ToList();
        }

        /// <summary>
        /// 活動訂單明細指定條件的贈品明細
        /// </summary>
        /// <param name="k1dt001">條件：K1dt505=活動訂單明細序號</param>
        public List<Wbw3001Wbik1dt> GetFreeOrders(string k1dt001)
        {
            // Returns every gift line linked to the parent through K1dt505, including those at
            // zero quantity. RefreshActivityResult uses this full set so it can zero or update
            // each one.
            return BillData.FreeOrders.Where(c => c.K1dt505 == k1dt001).ToList();
        }

        /// <summary>
        /// 獲得的贈品明細
        /// </summary>
        /// <param name="k1dt001">條件：K1dt505=活動訂單明細序號</param>
        public List<Wbw3001Wbik1dt> GetEarnedFreeOrders(string k1dt001)
        {
            return BillData.FreeOrders.Where(c => c.K1dt505 == k1dt001 && c.K1dt102.IsGreaterThanZero()).ToList();
        }

        /// <summary>
        /// 可訂購數量大於0
        /// </summary>
        public List<Wbw3001Wbik1dt> GetPromoOrders()
        {
            return BillData.PromoOrders.Where(c => c.K1dt102.IsGreaterThanZero()).ToList();
        }

        /// <summary>
        /// Promo lines are linked to their parent through K1dt503, while gift lines use K1dt505.
        /// This overload returns all linked promo lines whatever their quantity.
        /// </summary>
        public List<Wbw3001Wbik1dt> GetPromoOrders(string k1dt001)
        {
            return BillData.PromoOrders.Where(c => c.K1dt503 == k1dt001).ToList();
        }

        /// <summary>
        /// "Available" means the server allows some quantity (MaxQuality above zero), while
        /// "bought" below means a quantity above zero was entered.
        /// </summary>
        public List<Wbw3001Wbik1dt> GetAvailablePromoOrders(string k1dt001)
        {
            return BillData.PromoOrders.Where(c => c.K1dt503 == k1dt001 && c.MaxQuality.IsGreaterThanZero()).ToList();
        }

        public int GetEarnedFreeOrderNumbers(string k1dt001)
        {
            // The count used by RefreshCheckOut: each gift line under the parent with a quantity
            // above zero adds one to the checkout count.
            return BillData.FreeOrders.Count(c => c.K1dt505 == k1dt001 && c.K1dt102.IsGreaterThanZero());
        }

        public int GetAvailablePromoOrderNumbers(string k1dt001)
        {
            return BillData.PromoOrders.Count(c => c.K1dt503 == k1dt001 && c.MaxQuality.IsGreaterThanZero());
        }

        /// <summary>
        /// Counts bought promo lines under the parent for RefreshCheckOut. It is the same filter as
        /// GetBoughtPromoOrderAmount, so the count and amount describe the same lines.
        /// </summary>
        public int GetBoughtPromoOrderNumbers(string k1dt001)
        {
            return BillData.PromoOrders.Count(c => c.K1dt503 == k1dt001 && c.K1dt102.IsGreaterThanZero());
        }

        public decimal GetBoughtPromoOrderAmount(string k1dt001)
        {
            // Null amounts count as zero in the sum, and no matching lines give a sum of 0.
            // Example: bought promos at 30 and null give 30.
            return BillData.PromoOrders.Where(c => c.K1dt503 == k1dt001 && c.K1dt102.IsGreaterThanZero()).Sum(c => c.K1dt202.NullToZero()).Value;
        }


        public List<Wbw3001Wbik1dt> GetSameK7mf007Orders(Wbw3001Wbik1dt wbik1dt)
        {
            // The filter tests the argument's HasBuyTogether for every row, so an item without it
            // always yields an empty list.
            if (!wbik1dt.SameBuyK1dt001s.IsNoItem())
            {
                // Matches detail lines whose K1dt001 is in the argument's SameBuyK1dt001s. The
                // result is sent as SameK7mf007Orders in a buy-together activity request.
                return this.BillData.Detail.Where(c => wbik1dt.HasBuyTogether.IsTrue() && wbik1dt.SameBuyK1dt001s.Contains(c.K1dt001)).ToList();
            }

            return new List<Wbw3001Wbik1dt>();
        }

        public List<Wbw3001Wbik1dt> GetBeBuyOrders(Wbw3001Wbik1dt wbik1dt)
        {
            // Returns the detail lines this line requires, keeping only those flagged HasBeBuy.
            // The result is an empty list when NeedBuyK1dt001s has no items.
            if (!wbik1dt.NeedBuyK1dt001s.IsNoItem())
            {
                return this.BillData.Detail.Where(c => c.HasBeBuy.IsTrue() && wbik1dt.NeedBuyK1dt001s.Contains(c.K1dt001)).ToList();
            }

            return new List<Wbw3001Wbik1dt>();
        }
        #endregion

        #region override : 購買數量處理

        public override QualityViewOptions GetQualityOptions()
        {
            #region 訂購量超量警示方式
            // Only one of these three flags can be true for a given ValidateSys001Method value, so
            // the else-if chain below takes at most one branch.
            bool isRejectExceed = this.Resource.ValidateSys001Method == 1;
            bool isAllowExceed = this.Resource.ValidateSys001Method == 3;
            bool isConfirmExceed = this.Resource.ValidateSys001Method == 2;
            #endregion
            var options = new QualityViewOptions
            {
                Field = "K1dt102",
                GetMaxValue = (item) =>
                {
                    // The cast assumes the quantity view passes Wbw3001Wbik1dt lines, which holds
                    // for every list this form binds the options to.
                    var wbik1dt = item as Wbw3001Wbik1dt;
                    // The upper limit is the largest of the line cap, the orderable quantity and
                    // any quantity the user already confirmed past the limit. Null entries are
                    // ignored by Max. Example: K1dt103 null, Sys001 20 and confirmed 25 give 25.
                    return new List<decimal?> { wbik1dt.K1dt103, wbik1dt.Sys001, wbik1dt.ConfirmedMaxQuality }.Max();
                },
                CustomValidateMaxValue = async (k1dt102, item) =>
                {
                    var wbik1dt = item as Wbw3001Wbik1dt;
                    if (wbik1dt.NeedCheckMaxQuality.IsFalsy())
                    {
                        // Lines that don't need a check are always accepted. In the returned pair
                        // the second value is the limit that applied, and -1 means none applied.
                        return (true, -1);
                    }
                    // The hard cap K1dt103 is checked first and is never overridable. Sys001
                    // applies only when it is zero or more, and method 1 rejects, 3 allows
                    // silently, and 2 asks. Any other method value lets the quantity through.
                    if (wbik1dt.K1dt103.IsGreaterThanZero())
                    {
                        // Example: K1dt103 10 and an entered 12 show the over-limit alert with 10
                        // and return (false, 10). An entry of exactly 10 passes this check.
                        if (k1dt102 > wbik1dt.K1dt103.Value) {
                            await Alert(LanvivexTranslate.Common.超過上限 + ViewHelper.GetQualityStringFormat(wbik1dt.K1dt103));
                            return (false, wbik1dt.K1dt103.Value);
                        }
                    }
                    // A null or negative Sys001 skips the orderable-quantity check entirely, so
                    // only K1dt103 limits such lines.
                    if (wbik1dt.Sys001 != null && wbik1dt.Sys001 >= 0 && k1dt102 > wbik1dt.Sys001)
                    {
                        if (isRejectExceed)
                        {
                            await Alert(LanvivexTranslate.Wbp3001.已超過最大可訂貨量);
                            return (false, wbik1dt.Sys001.Value);
                        }
                        else if (isAllowExceed)
                        {
                            // Recording the accepted quantity raises the max from GetMaxValue, so
                            // the same quantity is not flagged again on the next edit.
                            wbik1dt.ConfirmedMaxQuality = k1dt102;
                            return (true, wbik1dt.Sys001.Value);
                        }
                        else if (isConfirmExceed)
                        {
                            if (await MsgYesNo(LanvivexTranslate.Wbp3001.已超過最大可訂貨量是否繼續))
                            {
                                wbik1dt.ConfirmedMaxQuality = k1dt102;
                                return (true, wbik1dt.Sys001.Value);
                            }
                            else
                            {
                                return (false, wbik1dt.Sys001.Value);
                            }
                        }
                    }
                    return (true, -1);
                },
                GetCustomExceedMsg = (k1dt102, item) =>
                {
                    // Returns the re-enter message only when the quantity is above Sys001. A null
                    // Sys001 or a quantity at or below it gives null.
                    var sys003 = ((Wbw3001Wbik1dt)item).Sys001;
                    if (sys003 != null && k1dt102 > sys003)
                    {
                        return LanvivexTranslate.Wbp3001.已超過最大可訂貨量請重新輸入;
                    }
                    return null;
                },
                GetMinValue = (item) =>
                {
                    // Example: K1dt104 1 and BeBuyMinQuality 3 give a minimum of 3. With
                    // BeBuyMinQuality null, K1dt104 alone is the minimum.
                    var wbik1dt = item as Wbw3001Wbik1dt;
                    // A buy-together minimum imposed by the server raises the line's minimum.
                    // IsAllowZero below forbids zero only while that minimum is non-zero.
                    return new List<decimal?> { wbik1dt.K1dt104, wbik1dt.BeBuyMinQuality }.Max();
                },
                GetQualityBase = (item) => { return item.K1dt301; },
                GetQuality = (item) => { return item.K1dt102; },
                IsAddToCart = (item) => { return this.IsAddToCart(item as Wbw3001Wbik1dt); },
                IsAllowZero = (item) => { return (item as Wbw3001Wbik1dt).BeBuyMinQuality.NullToZero() == 0; }
            };
            // Every quantity set from the regular line view goes through AfterSetQuality, which
            // handles price tier, amount, activity refresh, forecast sync and totals.
            options.SetQuality += AfterSetQuality;

            return options;
        }

        public QualityViewOptions GetFreeQualityOptions()
        {
            // Gift lines get a disabled quantity view capped by MaxQuality. Their quantities
            // change only through activity results, never through direct input.
            return new QualityViewOptions
            {
                Field = "K1dt102",
                IsDisabled = true,
                GetMaxValue = (item) => { return (item as Wbw3001Wbik1dt).MaxQuality; },
                GetMinValue = (item) => { return item.K1dt104; },
                GetQualityBase = (item) => { return item.K1dt301; },
                GetQuality = (item) => { return item.K1dt102; },
                IsAddToCart = (item) => { return this.IsAddToCart(item as Wbw3001Wbik1dt); }
            };
        }

        public QualityViewOptions GetPromoQualityOptions()
        {
            // Promo lines are always treated as in the cart by this view, and their cap is the
            // MaxQuality the server sets in RefreshActivityResult.
            var options = new QualityViewOptions()
            {
                Field = "K1dt102",
                GetMaxValue = (item) => { return (item as Wbw3001Wbik1dt).MaxQuality; },
                GetMinValue = (item) => { return item.K1dt104; },
                GetQualityBase = (item) => { return item.K1dt301; },
                GetQuality = (item) => { return item.K1dt102; },
                IsAddToCart = (item) => { return true; }
            };
            options.SetQuality += (object s, QualityViewSetQualityEventArgs e) =>
            {
                var orderItem = (Wbw3001Wbik1dt)e.Item;
                // Promo lines skip the activity recalculation and forecast sync; only the amount
                // and cart totals are refreshed.
                e.Item.K1dt102 = e.Quality;
                // The amount uses the promo line's current K1dt201, because promo lines have no
                // price-tier lookup.
                CalculateK1dt202(e.Item, e.Quality);
                RefreshCheckOut();
            };
            return options;
        }

        void AfterSetQuality(object s, QualityViewSetQualityEventArgs e)
        {
            // The order matters: OnK1dt102Changed sets quantity, price and amount first, the
            // forecast components then get the new quantity, and the totals are recomputed last
            // from the updated amounts.
            var item = (Wbw3001Wbik1dt)e.Item;
            var newK1dt102 = e.Quality;

            OnK1dt102Changed(item, newK1dt102);

            if (this.SalesForecastCoco != null)
            {
                this.SalesForecastCoco.UpdateK1dt102(item.K1dt001, newK1dt102);
            }
            if (this.SalesForecastOperation1 != null)
            {
                this.SalesForecastOperation1.UpdateK1dt102(item.K1dt001, newK1dt102);
            }

            RefreshCheckOut();
        }

        private void OnK1dt102Changed(Wbw3001Wbik1dt item, decimal? newK1dt102)
        {
            // 切換到其他明細時，先結算上一筆的數量變更
            if (this.SetQualityK1dt001.HasValue() && this.SetQualityK1dt001 != item.K1dt001)
            {
                // 如果已經有計時器在執行，則直接觸發計算
                if (this.SetActivityTimer != null)
                {
                    // The previous line's pending refresh runs at once because the timer would
                    // otherwise be cancelled and replaced below, which would drop the activity
                    // result for that line.
                    RefreshActivityResult(this.SetQualityK1dt001);
                    this.SetActivityTimer.Enabled = false;
                    this.SetActivityTimer = null;
                }
            }
            // Recorded before the timer is restarted, so the next edit on a different line knows
            // which line still has a refresh pending.
            this.SetQualityK1dt001 = item.K1dt001;

            // The quantity is stored before the tier lookup and amount calculation, which both
            // read the new value.
            item.K1dt102 = newK1dt102;

            // 如果有較價
            if (item.HasPric.IsTrue())
            {
                bool foundPric = false;
                // The same lookup as FindPric. A line flagged HasPric without a configuration, or
                // with an empty Prics list, falls back to OriginalK1dt201.
                var config = this.BillData.PricConfigs.Find(c => c.K1dt001 == item.K1dt001);
                if (config != null && config.Prics.HasItem())
                {
                    // Price tiers are searched from the end, so the last tier whose threshold
                    // (Pric002) is at or below the new quantity wins. This assumes Prics is sorted
                    // by threshold ascending. Example: tiers at 10 and 50 with quantity 60 give
                    // the 50 tier's price; quantity 5 matches none and falls back to
                    // OriginalK1dt201.
                    var pric = config.Prics.FindLast(c => newK1dt102 >= c.Pric002);
                    if (pric != null)
                    {
                        item.K1dt201 = pric.Pric003;
                        foundPric = true;
                    }
                }
                if (!foundPric)
                {
                    // Restoring OriginalK1dt201 undoes an earlier tier price when the quantity
                    // drops below every tier threshold.
                    item.K1dt201 = item.OriginalK1dt201;
                }
            }

            if (item.HasFree.IsTrue() || item.HasPromo.IsTrue() || item.HasBuyTogether.IsTrue())
            {
                // Each change restarts a 300 ms debounce, so a burst of quantity taps sends one
                // GetActivityResult request for the final quantity rather than one per tap.
                if (this.SetActivityTimer != null)
                {
                    this.SetActivityTimer.Enabled = false;
                    this.SetActivityTimer = null;
                }
                // The returned timer is kept so that the next change can disable it. The refresh
                // looks the line up again by K1dt001 when it finally runs.
                this.SetActivityTimer = Utility.DelayExecute(this.SetActivityTimer, () =>
                {
                    this.RefreshActivityResult(item.K1dt001);
                }, 300);
            }

            // The line amount is computed after the price tier is chosen, so it always uses the
            // tier price for the new quantity.
            CalculateK1dt202(item, newK1dt102);
        }

        #endregion

        #region override : 購物車

        /// <summary>
        /// This is async void because it runs from a timer callback. Exceptions are not observed by
        /// any caller, and the method can finish after the user has moved on. Results are applied
        /// to the line found again by K1dt001, not to a captured object.
        /// </summary>
        public async void RefreshActivityResult(string k1dt001)
        {
            // The line is looked up by key when the timer fires, so a line removed from Detail in
            // the meantime ends the refresh with no change.
            var item = this.BillData.Detail.Find(c => c.K1dt001 == k1dt001);
            if (item == null)
            {
                return;
            }
            bool hasPromo = item.HasPromo.IsTrue();
            bool hasFree = item.HasFree.IsTrue();
            bool hasBuyTogether = item.HasBuyTogether.IsTrue();
            // Each list is fetched only when its flag is set and stays null otherwise. Every later
            // use checks the same flag first, so the null lists are never read.
            var existsPromos = hasPromo ? GetPromoOrders(k1dt001) : null;
            var existsFrees = hasFree ? GetFreeOrders(k1dt001) : null;
            var beBuyOrders = hasBuyTogether ? GetBeBuyOrders(item) : null;

            // A zero quantity clears promotions, gifts and buy-together minimums locally without a
            // server round trip, because no activity can apply to an item that isn't bought.
            if (item.K1dt102.NullToZero() == 0)
            {
                if (hasPromo && existsPromos.HasItem())
                {
                    foreach (var promo in existsPromos)
                    {
                        // MaxQuality is zeroed along with quantity and amount, so the promo view
                        // allows no purchase until the server grants it again.
                        promo.K1dt102 = 0;
                        promo.MaxQuality = 0;
                        promo.K1dt202 = 0;
                    }
                }
                if (hasFree && existsFrees.HasItem())
                {
                    foreach (var free in existsFrees)
                    {
                        this.ClearFreeOrder(free);
                    }
                }
                if (hasBuyTogether && beBuyOrders.HasItem())
                {
                    foreach (var beBuy in beBuyOrders)
                    {
                        beBuy.BeBuyMinQuality = null;
                    }
                }

                // The self-assignment re-raises the binding for K1dt102 so the row redraws after
                // its dependent lists changed. K1dt502 is cleared because no activity message
                // applies at zero.
                item.K1dt102 = item.K1dt102;
                item.K1dt502 = string.Empty;

                this.RefreshCheckOut();
                return;
            }

            // The request always carries the edited line as Current. The other lists are attached
            // only for the activities the line has.
            var input = new Wbw3001GetActivityResultInput
            {
                Current = item
            };
            // Promo orders are sent for buy-together items too, so the server can weigh the whole
            // set of related lines.
            if (hasPromo | hasBuyTogether)
            {
                input.PromoOrders = existsPromos;
            }
            if (hasBuyTogether)
            {
                // Buy-together requests also send the header's K1mf101 and K1mf500, the lines of
                // the same group and the lines this line requires.
                input.K1mf101 = this.BillData.Master.K1mf101;
                input.K1mf500 = this.BillData.Master.K1mf500;
                input.SameK7mf007Orders = GetSameK7mf007Orders(item);
                input.BeBuyOrders = beBuyOrders;
            }
            var resp = await Post<Wbw3001GetActivityResultOutput>(ApiGetActivityResult, input, false, true);
            // On a failed or empty response the existing promo, gift and buy-together values are
            // left unchanged, not cleared.
            if (!resp.Item1 || resp.Item2 == null)
            {
                return;
            }

            #region 针对赠品
            if (hasFree && existsFrees.HasItem())
            {
                // A missing list from the server is treated as empty. Every existing gift that is
                // absent from the response is then zeroed rather than kept at its old quantity.
                if (resp.Item2.NewFreeOrders == null)
                {
                    resp.Item2.NewFreeOrders = new List<Wbw3001Wbik1dt>();
                }
                foreach (var free in existsFrees)
                {
                    // Gift lines are matched to the server's new list by K1dt001. A match takes
                    // over quantity and amount, and any other field stays local.
                    var findNewFound = resp.Item2.NewFreeOrders.Find(c => c.K1dt001 == free.K1dt001);
                    if (findNewFound != null)
                    {
                        free.K1dt102 = findNewFound.K1dt102;
                        free.K1dt202 = findNewFound.K1dt202;
                    }
                    else
                    {
                        this.ClearFreeOrder(free);
                    }
                }
            }
            #endregion

            #region 针对促销
            if (hasPromo && existsPromos.HasItem())
            {
                if (resp.Item2.NewPromoOrders == null)
                {
                    resp.Item2.NewPromoOrders = new List<Wbw3001Wbik1dt>();
                }
                foreach (var promo in existsPromos)
                {
                    // Example: existing promos P1 and P2, with only P1 returned at MaxQuality 5.
                    // P1 takes the server's quantity, MaxQuality and amount, while P2 is set to 0
                    // for all three and can't be bought.
                    var findNewPromo = resp.Item2.NewPromoOrders.Find(c => c.K1dt001 == promo.K1dt001);
                    if (findNewPromo != null)
                    {
                        promo.K1dt102 = findNewPromo.K1dt102;
                        promo.MaxQuality = findNewPromo.MaxQuality;

                        promo.K1dt202 = findNewPromo.K1dt202;
                    }
                    else
                    {
                        promo.K1dt102 = 0;
                        promo.MaxQuality = 0;
                        promo.K1dt202 = 0;
                    }
                }
            }
            #endregion

            #region 针对被动搭车
            if (hasBuyTogether && beBuyOrders.HasItem())
            {
                if (resp.Item2.NewBuyTogetherOrders == null)
                {
                    resp.Item2.NewBuyTogetherOrders = new List<Wbw3001Wbik1dt>();
                }

                foreach (var beBuy in beBuyOrders)
                {
                    var findNewBuyTogetherOrders = resp.Item2.NewBuyTogetherOrders.Find(c => c.K1dt001 == beBuy.K1dt001);
                    if (findNewBuyTogetherOrders != null)
                    {
                        // A matched required line takes the server's quantity, minimum and amount.
                        // An unmatched one loses only its minimum and keeps its quantity and
                        // amount.
                        beBuy.K1dt102 = findNewBuyTogetherOrders.K1dt102;
                        beBuy.BeBuyMinQuality = findNewBuyTogetherOrders.BeBuyMinQuality;

                        beBuy.K1dt202 = findNewBuyTogetherOrders.K1dt202;
                    }
                    else
                    {
                        beBuy.BeBuyMinQuality = null;
                    }
                }
            }
            #endregion

            // Totals are recomputed after all three lists are updated, so gift counts and promo
            // amounts are counted with their new values.
            this.RefreshCheckOut();

            #region 重新綁定
            // The self-assignment re-raises binding for the main line once the dependent lines are
            // updated. K1dt502 carries the server's activity text, with null turned into an empty
            // string.
            item.K1dt102 = item.K1dt102;
            // The activity text is set after the rebinding of K1dt102, and a null from the server
            // becomes an empty string.
            item.K1dt502 = resp.Item2.K1dt502.NullToStringEmpty();
            #endregion
        }

        private void ClearFreeOrder(Wbw3001Wbik1dt free)
        {
            // Only quantity and amount are zeroed, and the gift line stays in FreeOrders. The zero
            // quantity keeps it out of GetFreeOrders() and out of the earned-gift count.
            free.K1dt102 = 0;
            free.K1dt202 = 0;
        }

        public override void CheckRemoveFromCheckoutList(Wbw3001Wbik1dt item)
        {
            if (!this.IsAddToCart(item))
            {
                // Only removes a line that left the cart. Adding lines to CheckoutItems is done by
                // UpdateCheckoutList.
                this.CheckoutItems.Remove(item);
            }
        }

        /// <summary>
        /// 數量大於0 的Wbw1dt
        /// </summary>
        public override bool IsAddToCart(Wbw3001Wbik1dt item)
        {
            // Cart membership is decided by quantity alone. Every cart filter in this form,
            // including totals, checkout list and forecast snapshots, goes through this method.
            return item.K1dt102.IsGreaterThanZero();
        }

        /// <summary>
        /// Items are copied to a separate list before being zeroed, in case changing K1dt102 alters
        /// CheckoutItems while it is being enumerated.
        /// </summary>
        public override void ClearCart()
        {
            List<Wbw3001Wbik1dt> clearList = new List<Wbw3001Wbik1dt>();
            foreach (var item in this.CheckoutItems)
            {
                clearList.Add(item);
            }

            foreach (var item in clearList)
            {
                // Quantity and amount are zeroed directly, without the quantity view's SetQuality
                // event, so no price tier, activity refresh or forecast sync runs for the cleared
                // lines.
                item.K1dt102 = 0;
                item.K1dt202 = 0;
            }
            // The list is emptied after the lines are zeroed, and the totals are then recomputed
            // to zero count and zero total.
            this.CheckoutItems.Clear();

            this.RefreshCheckOut();
        }

        #endregion

        #region 圖示

        public Image CreateIcon(string iconName)
        {
            // Returns a 12 by 12 image from ViewHelper, aligned to the start horizontally and
            // centred vertically.
            var icon = ViewHelper.GetImageButton(iconName);
            icon.HorizontalOptions = LayoutOptions.Start;
            icon.VerticalOptions = LayoutOptions.Center;
            icon.HeightRequest = 12;
            icon.WidthRequest = 12;
            return icon;
        }

        #endregion

        #region 订单合計區塊

        /// <summary>
        /// Appends rows to the given container and returns that same container. When shipping fee,
        /// K1mf304 and K1mf305 are all hidden, a single compact purchased row is used. Otherwise a
        /// purchased-and-subtotal row comes first and the optional rows follow it.
        /// </summary>
        public StackLayout CreateSummerizeRow(bool isEditable, StackLayout container)
        {
            if (Resource.IsDisplayShippingFee.IsFalsy() && Resource.IsDisplayK1mf304.IsFalsy() && Resource.IsDisplayK1mf305.IsFalsy())
            {
                container.Children.Add(ViewHelper.GetSummerizeRow2(Resource, LanvivexTranslate.Wbp3001.已購));
            }
            else
            {
                var summerizeRow2 = new StackLayout();
                summerizeRow2.StyleIndexFormRow1();
                summerizeRow2.StyleDetailSummerizeRow2();
                summerizeRow2.Children.Add(
                    ViewHelper.CreateSummerizeK1mf303(Resource, LanvivexTranslate.Wbp3001.已購, TextColorType.TEXT)
                );
                ViewHelper.AddSummerizeK1mf302(summerizeRow2, Resource, LanvivexTranslate.Wbp3001.小計, TextColorType.TEXT);
                container.Children.Add(summerizeRow2);
                if (Resource.IsDisplayShippingFee.IsTrue())
                {
                    // Each optional summary row is added only when its display flag is on, in the
                    // fixed order shipping fee, K1mf304, payment amount, K1mf305.
                    ViewHelper.AddSummerizeRow3(container, Resource, "K1mf301", TextColorType.TEXT, ViewFieldType.TEXT);
                }
                if (Resource.IsDisplayK1mf304.IsTrue())
                {
                    ViewHelper.AddSummerizeRow3(container, Resource, "K1mf304", TextColorType.TEXT, ViewFieldType.TEXT);
                }
                // The payment row is gated on K1MF303 visibility rather than a display flag. Its
                // money label binds the PaymentAmount property and shows it in the error colour.
                if (Resource.IsVisible("K1MF303"))
                {
                    var row = new StackLayout();
                    row.StyleDetailSummerizeRow2();
                    row.Children.Add(new Label
                    {
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    });

                    var paymentAmountLabel = ViewHelper.GetLabel(LanvivexTranslate.Wbp3001.合計 + "：", LayoutOptions.End, TextColorType.TEXT);
                    paymentAmountLabel.LineBreakMode = LineBreakMode.TailTruncation;
                    row.Children.Add(
                        paymentAmountLabel
                    );
                    row.Children.Add(ViewHelper.GetMoneyLabel("PaymentAmount", LayoutOptions.End, 1, TextColorType.ERROR));
                    container.Children.Add(row);
                }
                if (Resource.IsDisplayK1mf305.IsTrue())
                {
                    // The deduction row can be tapped only when the caller passes isEditable and
                    // the bill master allows editing K1mf305. Otherwise a read-only row is shown.
                    if (isEditable && this.BillData.Master.IsK1mf305Editable.IsTrue())
                    {
                        var rowEditable = new StackLayout();
                        rowEditable.StyleDetailSummerizeRow2();
                        rowEditable.Children.Add(new Label
                        {
                            HorizontalOptions = LayoutOptions.StartAndExpand,
                        });

                        var k1mf305Label = ViewHelper.GetLabel(Resource.GetName("K1MF305"), LayoutOptions.End, TextColorType.TEXT);
                        k1mf305Label.LineBreakMode = LineBreakMode.TailTruncation;
                        rowEditable.Children.Add(
                            k1mf305Label
                        );
                        var k1mf305HintLabel = ViewHelper.GetLabel("(" + LanvivexTranslate.Wbp3001.點擊修改 + ")：", LayoutOptions.End, TextColorType.UNACTIVE);
                        k1mf305HintLabel.LineBreakMode = LineBreakMode.TailTruncation;
                        rowEditable.Children.Add(
                            k1mf305HintLabel
                        );
                        rowEditable.Children.Add(ViewHelper.GetMoneyLabel("K1mf305", LayoutOptions.End, 1, TextColorType.ERROR));
                        rowEditable.OnTapped(async (s, e) =>
                        {
                            // The input popup starts at the current deduction and shows K1mf305Msg
                            // below the field.
                            var k1mf305 = await this.PopupDecimalInputer(
                                Resource.GetName("K1MF305"),
                                this.BillData.Master.K1mf305,
                                null,
                                new Label
                                {
                                    Text = this.BillData.Master.K1mf305Msg
                                }
                            );
                            // A cancelled input leaves the deduction unchanged.
                            if (k1mf305 == null) return;
                            // At most one alert is shown per tap, because the checks form an
                            // if/else-if chain and stop at the first failure.
                            var isValid = true;

                            // 輸入的值不能超過 CanDoKdamnt
                            if (this.BillData.Master.CanDoKdamnt.NullToZero() < 0)
                            {
                                if (k1mf305 > 0)
                                {
                                    isValid = false;
                                    await this.Alert(LanvivexTranslate.Wbp3001.無效的抵扣金額);
                                }
                            }
                            else
                            {
                                if (k1mf305 < 0)
                                {
                                    isValid = false;
                                    await this.Alert(LanvivexTranslate.Wbp3001.無效的抵扣金額);
                                }
                                else if (k1mf305 > this.BillData.Master.CanDoKdamnt)
                                {
                                    isValid = false;
                                    await this.Alert(LanvivexTranslate.Wbp3001.抵扣金額已超過最大可抵扣金額 + this.BillData.Master.CanDoKdamnt.AddThousandths());
                                }
                                // 且抵扣金額要能夠 <= 最終付款金額
                                else if (this.BillData.Master.PaymentAmount.NullToZero() < k1mf305)
                                {
                                    isValid = false;
                                    await this.Alert(LanvivexTranslate.Wbp3001.抵扣金額不能超過叫貨的應付金額);
                                }
                            }

                            if (isValid)
                            {
                                // On a failed check neither K1mf305 nor TotalAmount changes, so
                                // the previous deduction stays in effect.
                                BillData.Master.K1mf305 = k1mf305;
                                // TotalAmount is the payment less the deduction. Example: 300 −
                                // 120 = 180.
                                BillData.Master.TotalAmount = this.BillData.Master.PaymentAmount.NullToZero() - k1mf305;
                            }
                        });
                        container.Children.Add(rowEditable);
                    }
                    else
                    {
                        ViewHelper.AddSummerizeRow3(container, Resource, "K1mf305", TextColorType.TEXT, ViewFieldType.TEXT);
                    }
                }
            }

            return container;
        }
        #endregion

        #region 总计
        public StackLayout CreateTotalAmount()
        {
            // Returns null when K1MF302 is hidden, so callers must handle a missing total view.
            StackLayout totalAmount = null;
            if (Resource.IsVisible("K1MF302"))
            {
                totalAmount = new StackLayout();
                totalAmount.HorizontalOptions = LayoutOptions.StartAndExpand;
                totalAmount.VerticalOptions = LayoutOptions.CenterAndExpand;
                totalAmount.Orientation = StackOrientation.Horizontal;
                var titleLabel = ViewHelper.GetLabel(LanvivexTranslate.Wbp3001.總計 + "：", LayoutOptions.Start,
                    TextColorType.TEXT);
                titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
                totalAmount.Children.Add(titleLabel);
                totalAmount.Children.Add(ViewHelper.GetMoneyLabel("TotalAmount", LayoutOptions.Start, 1, TextColorType.ERROR));

                // The money label binds TotalAmount on BillData.Master, which the deduction tap in
                // CreateSummerizeRow recalculates.
                totalAmount.BindingContext = BillData.Master;
            }
            return totalAmount;
        }

        public async Task<bool> OnCopy(string k1mf100)
        {
            // Starts a new browse whose input carries CopyK1mf100. The result is the success flag
            // from ToBrowse.
            return (await ToBrowse(true, null, false, (Wbw3001InputModel input) =>
            {
                input.CopyK1mf100 = k1mf100;
                return input;
            })).Item1;
        }

        public async Task OnK1mf004Changed()
        {
            // Posts the header's K1mf003, K1mf004 and K1mf101. A failed post leaves K1mf003
            // unchanged.
            var resp = await Post<Wbw3001OutputModel>(
                ApiRoot + "/OnK1mf004Changed",
                new
                {
                    BillData.Master.K1mf003,
                    BillData.Master.K1mf004,
                    BillData.Master.K1mf101
                });
            if (resp.Item1)
            {
                // The server's K1mf003 is applied only when it returns a value that differs from
                // the current one.
                if (resp.Item2.NewK1mf003.HasValue && resp.Item2.NewK1mf003 != BillData.Master.K1mf003)
                {
                    BillData.Master.K1mf003 = resp.Item2.NewK1mf003;
                }
            }
        }
        #endregion

        #region 销售预测
        private void UpdateSalesForecastResult(int? k1mf805, List<Wbw3001Wbik1dt> result)
        {
            // K1mf805 is always overwritten, including with null when the overview component
            // confirms.
            this.BillData.Master.K1mf805 = k1mf805;
            if (this.BillData.Detail.HasItem())
            {
                foreach (var item in this.BillData.Detail)
                {
                    // Result lines are matched by K1dt001. Detail lines absent from the result
                    // keep their K1dt101 and K1dt102.
                    var find = result.Find(c => c.K1dt001 == item.K1dt001);
                    if (find != null)
                    {
                        // OnK1dt102Changed runs only when the forecast changed the quantity, so
                        // unchanged lines trigger no reprice or activity request. K1dt101 is
                        // always overwritten.
                        var oldK1dt102 = item.K1dt102;
                        item.K1dt101 = find.K1dt101;
                        item.K1dt102 = find.K1dt102;
                        if (oldK1dt102 != item.K1dt102)
                        {
                            this.OnK1dt102Changed(item, item.K1dt102);
                        }
                    }
                }
                // Totals are recomputed once after all lines are updated. With no detail lines,
                // only K1mf805 changes.
                this.RefreshCheckOut();
            }
        }

        
        private void CalculateK1dt202(IBillWbik1dt item, decimal? quality)
        {
            // The amount is rounded with the configured precision. Example: price 12.5 × quantity
            // 3 = 37.5 before rounding. A null price or quantity counts as zero.
            item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(item.K1dt201.NullToZero().Value * quality.NullToZero().Value);
        }

        /// <summary>
        /// Always returns true, including when forecasting is off, the line has no key or no
        /// component can be shown. Callers can't tell whether anything was displayed.
        /// </summary>
        public async Task<bool> DisplaySalesForecastData(Wbw3001Wbik1dt wbik1dt)
        {
            if ((BillData.SalesForecastConfig == null || !BillData.SalesForecastConfig.IsEnable)
                || wbik1dt == null || wbik1dt.K1dt001.IsNoValue())
            {
                return true;
            }

            if (BillData.SalesForecastConfig.ForecastMethod == ForecastMethodEnum.ByCoco)
            {
                if (this.SalesForecastCoco == null)
                {
                    // Forecast components are not created for a new unsaved bill on item tap; the
                    // tap is then a no-op.
                    if (IsNew)
                    {
                        return true;
                    }
                    await this.InitSalesForecastCoco();
                }
                // When the user confirms a single item, its K1dt101 is taken and the new quantity
                // goes through the same path as a manual edit, including tier price and activity
                // refresh.
                this.SalesForecastCoco.ShowItemData(wbik1dt.K1dt001, (item) =>
                {
                    wbik1dt.K1dt101 = item.K1dt101;
                    this.OnK1dt102Changed(wbik1dt, item.K1dt102);
                    this.RefreshCheckOut();
                    return true;
                });
                return true;
            }

            // Without the overview method, only K1mf805 values 5 and 7 show a per-item view. Any
            // other value does nothing.
            switch (BillData.Master?.K1mf805)
            {
                case 5:
                case 7:
                    if (this.SalesForecastOperation1 == null)
                    {
                        if (IsNew)
                        {
                            return true;
                        }
                        // The component is built for the header's current K1mf805, and
                        // InitSalesForecastByMethod also replaces a cached one built for another
                        // method.
                        await this.InitSalesForecastByMethod(BillData.Master.K1mf805);
                    }
                    this.SalesForecastOperation1.ShowItemData(wbik1dt.K1dt001, (item) =>
                    {
                        wbik1dt.K1dt101 = item.K1dt101;
                        this.OnK1dt102Changed(wbik1dt, item.K1dt102);
                        this.RefreshCheckOut();
                        return true;
                    });
                    break;
            }

            return true;
        }

        public DateTime? DefaultForecastStart { get; set; }
        public DateTime? DefaultForecastEnd { get; set; }

        public async Task<bool> StandardSalesForecast(Wbp3001ForecastInputModel config = null)
        {
            // A missing config is replaced by an empty one. K1mf003 is then always taken from the
            // header, overriding any value the caller set.
            if (config == null)
            {
                config = new Wbp3001ForecastInputModel();
            }
            config.K1mf003 = this.BillData.Master.K1mf003;
            var resp = await Post<Wbw3001OutputModel>(ApiStandardSalesForecast, config, false, true);
            if (resp.Item1)
            {
                // Every item missing from the standard forecast gets a suggestion (K1dt101) of
                // zero rather than keeping an older value.
                var result = resp.Item2.StandardForecastDetail ?? new List<Wbik1dt>();
                // The suggestion is written for every line in Items, matched by K1dt001.
                // Quantities are not changed here.
                foreach (var item in this.Items)
                {
                    var find = result.Find(c => c.K1dt001 == item.K1dt001);
                    if (find == null)
                    {
                        item.K1dt101 = 0;
                    }
                    else
                    {
                        item.K1dt101 = find.K1dt101;
                    }
                }
            }

            return true;
        }

        private void ClearSalesForecastResult()
        {
            // Forecast components hold quantities from the bill they were built for, so they are
            // dropped after browse and save to force a rebuild against the current data.
            this.SalesForecastOperation1 = null;
            this.SalesForecastCoco = null;
        }

        #region 多商品總覽組件
        private SalesForecastCocoPage SalesForecastCoco { get; set; }

        /// <summary>
        /// The first call builds and renders the component from a snapshot of the cart. Later calls
        /// reactivate the cached component without re-reading quantities.
        /// </summary>
        public async Task<bool> InitSalesForecastCoco()
        {
            if (this.SalesForecastCoco == null)
            {
                // The snapshot copies only K1dt001 and K1dt102 of cart lines into new objects, so
                // edits in the component don't touch bill lines until OnConfirm applies them.
                var defaultK1dt102s = new List<Wbw3001Wbik1dt>();
                foreach (var item in this.Items)
                {
                    if (this.IsAddToCart(item))
                    {
                        defaultK1dt102s.Add(new Wbw3001Wbik1dt
                        {
                            K1dt001 = item.K1dt001,
                            K1dt102 = item.K1dt102
                        });
                    }
                }

                this.SalesForecastCoco = new SalesForecastCocoPage(new SalesForecastCocoPageOption
                {
                    K1mf800 = this.BillData.Master.K1mf800,
                    K1mf101 = this.BillData.Master.K1mf101,
                    DefaultK1dt102s = defaultK1dt102s,
                    OnConfirm = () =>
                    {
                        // Confirmation applies the component's results with a null K1mf805 and
                        // then pops the forecast page.
                        this.UpdateSalesForecastResult(null, this.SalesForecastCoco.GetSalesForecastResult());
                        base.page.PopAsync();
                        return true;
                    }
                });

                await this.SalesForecastCoco.Render();
            }
            else
            {
                this.SalesForecastCoco.Reactive();
            }

            return true;
        }

        public async Task<bool> DoSalesForecastCoco()
        {
            // The component is initialised or reactivated before it is pushed, so the page shown
            // is always rendered.
            await this.InitSalesForecastCoco();

            await base.PushAsync(this.SalesForecastCoco);

            return true;
        }
        #endregion

        #region 多商品鉛筆及直方圖組件
        private ISalesForecastOperation1 SalesForecastOperation1 { get; set; }

        /// <summary>
        /// Returns false when the method has no component or rendering fails. Returns true when a
        /// component is ready, either newly rendered or reactivated.
        /// </summary>
        public async Task<bool> InitSalesForecastByMethod(int? k1mf805)
        {
            // A cached component made for a different method is discarded so that the new method
            // gets its own page.
            if (this.SalesForecastOperation1 != null && this.SalesForecastOperation1.GetK1mf805() != k1mf805)
            {
                this.SalesForecastOperation1 = null;
            }

            if (this.SalesForecastOperation1 == null)
            {
                var defaultK1dt102s = new List<Wbw3001Wbik1dt>();
                foreach (var item in this.Items)
                {
                    if (this.IsAddToCart(item))
                    {
                        defaultK1dt102s.Add(new Wbw3001Wbik1dt
                        {
                            K1dt001 = item.K1dt001,
                            K1dt102 = item.K1dt102
                        });
                    }
                }

                // The option adds K1mf004, which the overview component doesn't receive. OnConfirm
                // passes the component's own K1mf805 so the header records the method actually
                // used.
                var option = new SalesForecastOperation1Option
                {
                    K1mf800 = this.BillData.Master.K1mf800,
                    K1mf101 = this.BillData.Master.K1mf101,
                    K1mf004 = this.BillData.Master.K1mf004,
                    DefaultK1dt102s = defaultK1dt102s,
                    OnConfirm = () =>
                    {
                        this.UpdateSalesForecastResult(this.SalesForecastOperation1.GetK1mf805(), this.SalesForecastOperation1.GetSalesForecastResult());
                        base.page.PopAsync();
                        return true;
                    }
                };


                switch (k1mf805)
                {
                    case 5:
                        this.SalesForecastOperation1 = new SalesForecast5Page(option);
                        break;
                    case 7:
                        this.SalesForecastOperation1 = new SalesForecast7Page(option);
                        break;
                    // Methods other than 5 and 7 have no component, so nothing is pushed.
                    default:
                        return false;
                }

                // A failed render returns false, and DoSalesForecastByMethod then skips pushing
                // the page.
                if (!await this.SalesForecastOperation1.Render())
                {
                    return false;
                }
            }
            else
            {
                this.SalesForecastOperation1.Reactive();
            }

            return true;
        }

        /// <summary>
        /// Returns true even when initialisation fails, and in that case the page isn't pushed.
        /// </summary>
        public async Task<bool> DoSalesForecastByMethod(int? k1mf805)
        {
            if (!await InitSalesForecastByMethod(k1mf805))
            {
                return true;
            }

            // The page to push comes from the component's GetPage, since the cached field holds
            // the ISalesForecastOperation1 interface.
            await base.PushAsync(this.SalesForecastOperation1.GetPage());
            
            return true;
        }
        #endregion
        #endregion
    }
}
