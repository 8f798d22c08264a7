// Stand-in back-office server: the store order (Wbp3001): picking objects, promotions (free, promo and buy-together lines), price tiers, deductions, arrival reminders and the sales-forecast pages.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using Winton.Core;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;
using Winton.Lanvivex2.Service.Form.Bill3001;
using Winton.Lanvivex.Service.Pcl;

namespace Lanvivex.Server
{
    /// <summary>data.json's "Wbp3001": what the store order reads besides the catalogue.</summary>
    public class Wbp3001Data
    {
        /// <summary>The order draft's version (K1mf500, Pric500); an order opened on another version must be checked again.</summary>
        public string DraftVersion { get; set; }
        /// <summary>Days from order to delivery: a new order is delivered LeadDays after its date.</summary>
        public int LeadDays { get; set; }
        public decimal ShippingFee { get; set; }
        /// <summary>Orders of at least this amount ship free.</summary>
        public decimal FreeShippingFrom { get; set; }
        /// <summary>The amount a store may deduct from its orders (K1mf305), less what its open orders already use.</summary>
        public decimal Deductible { get; set; }
        /// <summary>The quantity of each product the supplier can deliver (Sys001); 0: out of stock, the user may ask for an arrival reminder.</summary>
        public Dictionary<string, decimal> Orderable { get; set; }
        /// <summary>Promotions: K7mf006 1 free, 2 buy together, 3 promo price.</summary>
        public List<Wbik7mf> Activities { get; set; }
        /// <summary>Price tiers: from Pric002 ordered, the unit price is Pric003.</summary>
        public List<Wbipric> Prices { get; set; }
        /// <summary>The objects an order may be placed for; when any is valid, a new order asks which.</summary>
        public List<WbijsobModel> Jsobs { get; set; }
        public List<string> ContactWindows { get; set; }
        public List<string> ContactPhones { get; set; }
        public List<string> Addresses { get; set; }
        public SalesForecastConfig Forecast { get; set; }
        /// <summary>Stores' own forecast settings, in place of Forecast.</summary>
        public Dictionary<string, SalesForecastConfig> StoreForecasts { get; set; }
        public List<DailySales> Sales { get; set; }
        public List<StockCount> Stock { get; set; }

        public SalesForecastConfig ForecastOf(string store) => StoreForecasts != null && StoreForecasts.TryGetValue(store, out var own) ? own : Forecast;

        /// <summary>Each order's forecast, by the order's token K1mf800.</summary>
        [JsonIgnore]
        public ConcurrentDictionary<Guid, SalesForecastSaveInput> Forecasts { get; } = new ConcurrentDictionary<Guid, SalesForecastSaveInput>();

        /// <summary>Arrival reminders asked for: store, user and product, with the time asked.</summary>
        [JsonIgnore]
        public ConcurrentDictionary<(string Store, string User, string Product), DateTime> Reminders { get; } = new ConcurrentDictionary<(string, string, string), DateTime>();
    }

    /// <summary>
    /// The store order's promotions on a day. A free activity gives K7mf012 of K7mf007 for each
    /// full K7mf005 of K7mf004 ordered; a promo one lets up to as many of K7mf007 be bought at
    /// K7mf017; a buy-together one asks at least K7mf012 of K7mf007 for each K7mf005 (or part of
    /// it) of K7mf004, summed over all products that ask for the same K7mf007.
    /// </summary>
    public class Wbp3001Promotions
    {
        readonly List<Wbik7mf> activities;
        readonly List<Wbipric> prices;

        public Wbp3001Promotions(Wbp3001Data data, DateTime day)
        {
            activities = (data.Activities ?? new List<Wbik7mf>())
                .Where(a => a.K7mf015 != false && (a.K7mf013 == null || a.K7mf013 <= day) && (a.K7mf014 == null || day <= a.K7mf014)).ToList();
            prices = (data.Prices ?? new List<Wbipric>()).Where(p => p.Pric500 == null || p.Pric500 == data.DraftVersion).ToList();
        }

        IEnumerable<Wbik7mf> Of(string product, int type) => activities.Where(a => a.K7mf004 == product && a.K7mf006 == type);

        static decimal Times(decimal? quantity, decimal? per) => per > 0 ? Math.Floor((quantity ?? 0) / per.Value) : 0;

        /// <summary>The activity flags and relations of an order line, and its list price kept as OriginalK1dt201.</summary>
        public void Mark(Wbw3001Wbik1dt line)
        {
            var needs = Of(line.K1dt001, Wbik7mf.BUY_TOGETHER).ToList();
            var buyers = activities.Where(a => a.K7mf006 == Wbik7mf.BUY_TOGETHER && a.K7mf007 == line.K1dt001).ToList();
            line.HasFree = Of(line.K1dt001, Wbik7mf.FREE).Any();
            line.HasPromo = Of(line.K1dt001, Wbik7mf.PROMO).Any();
            line.HasBuyTogether = needs.Any();
            line.NeedBuyK1dt001s = needs.Select(a => a.K7mf007).Distinct().ToList();
            line.SameBuyK1dt001s = activities.Where(a => a.K7mf006 == Wbik7mf.BUY_TOGETHER && a.K7mf004 != line.K1dt001 && line.NeedBuyK1dt001s.Contains(a.K7mf007))
                .Select(a => a.K7mf004).Distinct().ToList();
            line.BuyTogetherMsgs = needs.Select(a => a.K7mf016).ToList();
            line.HasBeBuy = buyers.Any();
            line.BuyerK1dt001s = buyers.Select(a => a.K7mf004).Distinct().ToList();
            line.HasPric = prices.Any(p => p.Pric001 == line.K1dt001);
            line.OriginalK1dt201 = line.K1dt201;
        }

        /// <summary>The unit price for a quantity: the last tier reached, else the list price.</summary>
        public decimal? Price(string product, decimal? quantity, decimal? listPrice) =>
            prices.Where(p => p.Pric001 == product && quantity >= p.Pric002).OrderBy(p => p.Pric002).LastOrDefault()?.Pric003 ?? listPrice;

        public List<Wbp3001WbiPricConfig> PriceConfigs(IEnumerable<string> products) => products
            .Select(no => (no, tiers: prices.Where(p => p.Pric001 == no).OrderBy(p => p.Pric002).ToList())).Where(x => x.tiers.Any())
            .Select(x => new Wbp3001WbiPricConfig
            {
                K1dt001 = x.no,
                Prics = x.tiers,
                PricInfoTemplate = "{K0IT002}：" + string.Join("，", x.tiers.Select(t => $"{t.Pric002:0.##}{{K0IT005}}以上每{{K0IT005}}{t.Pric003:0.##}元")),
                PricInfoTemplateShort = string.Join("，", x.tiers.Select(t => $"{t.Pric002:0.##}{{K0IT005}}↑{t.Pric003:0.##}元")),
            }).ToList();

        /// <summary>An empty free (K1dt302 1, tied by K1dt505) or promo (K1dt302 3, tied by K1dt503) line of each activity of the lines.</summary>
        public (List<Wbw3001Wbik1dt> Promo, List<Wbw3001Wbik1dt> Free) Lines(IEnumerable<Wbw3001Wbik1dt> lines, Func<string, Wbw3001Wbik1dt> product)
        {
            var promo = new List<Wbw3001Wbik1dt>();
            var free = new List<Wbw3001Wbik1dt>();
            foreach (var line in lines)
            {
                foreach (var a in Of(line.K1dt001, Wbik7mf.FREE))
                {
                    var l = product(a.K7mf007);
                    l.K1dt505 = line.K1dt001; l.K1dt302 = 1; l.K1dt201 = 0; l.FreeMsg = a.K7mf016;
                    free.Add(l);
                }
                foreach (var a in Of(line.K1dt001, Wbik7mf.PROMO))
                {
                    var l = product(a.K7mf007);
                    l.K1dt503 = line.K1dt001; l.K1dt302 = 3; l.K1dt201 = a.K7mf017; l.PromoMsg = a.K7mf016;
                    promo.Add(l);
                }
            }
            foreach (var l in promo.Concat(free))
            {
                l.K1dt102 = 0; l.K1dt202 = 0; l.MaxQuality = 0;
            }
            return (promo, free);
        }

        /// <summary>
        /// The activities' result for the line Current at its quantity: the free lines earned, the
        /// promo lines with how many may be bought (a quantity asked above it is cut down), and the
        /// lines bought together raised to their least quantity; K1dt502 tells what was earned.
        /// </summary>
        public Wbw3001GetActivityResultOutput Result(Wbw3001GetActivityResultInput input, Func<decimal, decimal> amount)
        {
            var current = input.Current ?? throw new ApiError("沒有叫貨明細！");
            var output = new Wbw3001GetActivityResultOutput { NewFreeOrders = new List<Wbw3001Wbik1dt>(), NewPromoOrders = new List<Wbw3001Wbik1dt>(), NewBuyTogetherOrders = new List<Wbw3001Wbik1dt>() };
            var told = new List<string>();
            foreach (var a in Of(current.K1dt001, Wbik7mf.FREE))
            {
                var quantity = Times(current.K1dt102, a.K7mf005) * (a.K7mf012 ?? 0);
                output.NewFreeOrders.Add(new Wbw3001Wbik1dt { K1dt001 = a.K7mf007, K1dt505 = current.K1dt001, K1dt102 = quantity, K1dt202 = 0 });
                if (quantity > 0) told.Add($"贈{a.K7mf008}{quantity:0.##}{a.K7mf011}");
            }
            foreach (var a in Of(current.K1dt001, Wbik7mf.PROMO))
            {
                var max = Times(current.K1dt102, a.K7mf005) * (a.K7mf012 ?? 0);
                var asked = input.PromoOrders?.FirstOrDefault(p => p.K1dt001 == a.K7mf007)?.K1dt102 ?? 0;
                var quantity = Math.Min(asked, max);
                output.NewPromoOrders.Add(new Wbw3001Wbik1dt { K1dt001 = a.K7mf007, K1dt503 = current.K1dt001, MaxQuality = max, K1dt102 = quantity, K1dt202 = amount((a.K7mf017 ?? 0) * quantity) });
                if (max > 0) told.Add($"可加購{a.K7mf008}{max:0.##}{a.K7mf011}");
            }
            var buyers = new[] { current }.Concat(input.SameK7mf007Orders ?? new List<Wbw3001Wbik1dt>()).ToList();
            foreach (var needed in Of(current.K1dt001, Wbik7mf.BUY_TOGETHER).Select(a => a.K7mf007).Distinct())
            {
                var least = LeastBoughtTogether(needed, buyers);
                var line = input.BeBuyOrders?.FirstOrDefault(b => b.K1dt001 == needed);
                if (line == null) continue;
                var quantity = Math.Max(line.K1dt102 ?? 0, least);
                output.NewBuyTogetherOrders.Add(new Wbw3001Wbik1dt { K1dt001 = needed, K1dt102 = quantity, BeBuyMinQuality = least, K1dt202 = amount((line.K1dt201 ?? 0) * quantity) });
                if (least > 0) told.Add($"須搭購{line.K1dt002}{least:0.##}{line.K1dt005}");
            }
            output.K1dt502 = string.Join("；", told);
            return output;
        }

        /// <summary>The least quantity of needed that the buyers' quantities ask for.</summary>
        public decimal LeastBoughtTogether(string needed, IEnumerable<Wbw3001Wbik1dt> buyers) => buyers
            .SelectMany(b => activities.Where(a => a.K7mf006 == Wbik7mf.BUY_TOGETHER && a.K7mf004 == b.K1dt001 && a.K7mf007 == needed)
                .Select(a => a.K7mf005 > 0 ? Math.Ceiling((b.K1dt102 ?? 0) / a.K7mf005.Value) * (a.K7mf012 ?? 0) : 0))
            .Sum();

        /// <summary>
        /// Checks an order's lines against the activities: each line bought together at least its
        /// least quantity; the free lines as earned and the promo lines within what may be bought.
        /// Unless strict, nothing is refused: a promo line asked above what may be bought is cut down.
        /// </summary>
        public (List<Wbw3001Wbik1dt> Promo, List<Wbw3001Wbik1dt> Free) Check(List<Wbw3001Wbik1dt> lines, List<Wbw3001Wbik1dt> promoAsked, Func<string, Wbw3001Wbik1dt> product, Func<decimal, decimal> amount, bool strict = true)
        {
            foreach (var needed in strict ? lines.SelectMany(l => l.NeedBuyK1dt001s ?? new List<string>()).Distinct() : Enumerable.Empty<string>())
            {
                var least = LeastBoughtTogether(needed, lines);
                var bought = lines.Where(l => l.K1dt001 == needed).Sum(l => l.K1dt102 ?? 0);
                if (bought < least)
                    throw new ApiError($"{product(needed).K1dt002}須搭購至少 {least:0.##}，目前 {bought:0.##}！");
            }
            var (promo, free) = Lines(lines, product);
            foreach (var f in free)
            {
                var buyer = lines.First(l => l.K1dt001 == f.K1dt505);
                f.K1dt102 = Of(buyer.K1dt001, Wbik7mf.FREE).Where(a => a.K7mf007 == f.K1dt001).Sum(a => Times(buyer.K1dt102, a.K7mf005) * (a.K7mf012 ?? 0));
            }
            foreach (var p in promo)
            {
                var buyer = lines.First(l => l.K1dt001 == p.K1dt503);
                p.MaxQuality = Of(buyer.K1dt001, Wbik7mf.PROMO).Where(a => a.K7mf007 == p.K1dt001).Sum(a => Times(buyer.K1dt102, a.K7mf005) * (a.K7mf012 ?? 0));
                var asked = promoAsked?.FirstOrDefault(a => a.K1dt503 == p.K1dt503 && a.K1dt001 == p.K1dt001)?.K1dt102 ?? 0;
                if (asked > p.MaxQuality && strict)
                    throw new ApiError($"{p.K1dt002}最多可加購 {p.MaxQuality:0.##}！");
                p.K1dt102 = Math.Min(asked, p.MaxQuality ?? 0);
                p.K1dt202 = amount((p.K1dt201 ?? 0) * asked);
            }
            return strict ? (promo.Where(p => p.K1dt102 > 0).ToList(), free.Where(f => f.K1dt102 > 0).ToList()) : (promo, free);
        }
    }
}

namespace Lanvivex.Server
{
    /// <summary>
    /// The store order: the quantity ordered is K1dt102. A line's price follows the price tiers;
    /// promo lines are paid, free lines not; the bill pays its lines, its promo lines and the
    /// shipping fee (K1mf301) less the deduction K1mf305.
    /// </summary>
    public class Wbp3001Api : BillFormApi<Wbp3001AppGetResourceOutputModel, Wbw3001Wbik1mf, Wbw3001Wbik1dt, Wbw3001InputModel, Wbw3001OutputModel, Wbp3001AppOnePageOutputModel>
    {
        public override string No => "WBP3001";

        protected override decimal? GetQuantity(Wbw3001Wbik1dt line) => line.K1dt102;

        protected override void SetQuantity(Wbw3001Wbik1dt line, decimal? quantity) => line.K1dt102 = quantity;

        public override void Map(IEndpointRouteBuilder app)
        {
            base.Map(app);
            MapOrderCalls(app);
            MapForecastCalls(app);
        }

        protected override void FillResource(Wbp3001AppGetResourceOutputModel resource, ApiCall c)
        {
            var data = c.Office.Wbp3001;
            SetFields(resource, "K1mf003 叫貨日期, K1mf004 配送日期, K1mf010 備註, K1mf100 單號, K1mf104 送貨地址, K1mf112 聯絡電話, K1mf113 聯絡窗口, K1mf301 運費, K1mf302 金額, K1mf303 品項, K1mf305 抵扣金額",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt101 建議量, K1dt102 叫貨量, K1dt201 單價, K1dt202 金額, Sys001 可訂量",
                "K1mf004, K1mf010, K1mf104, K1mf112, K1mf113, K1mf305, K1dt102", "K1mf004, K1dt102");
            resource.IsDisplayShippingFee = data.ShippingFee > 0;
            resource.IsEnableJsob = data.Jsobs?.Any() == true;
            resource.IsEnablePayment = false;
            resource.IsEnableSalesForecast = data.ForecastOf(c.Session.Store.Id)?.IsEnable == true;
            resource.IsSalesForecastByUser = data.ForecastOf(c.Session.Store.Id)?.IsCustomForecast == true;
            resource.ValidateSys001Method = 2;
            resource.IsEnableSys002 = true;
            resource.IsDisplayK1mf304 = false;
            resource.IsDisplayK1mf305 = data.Deductible > 0;
        }

        static T Field<T>(ApiCall c, string name) =>
            c.Body.GetValue(name, StringComparison.OrdinalIgnoreCase) is Newtonsoft.Json.Linq.JToken t
                ? t.ToObject<T>(JsonSerializer.Create(JsonSettingBase.GetSerializerSettings())) : default;

        static Wbp3001Promotions Promotions(ApiCall c) => new Wbp3001Promotions(c.Office.Wbp3001, DateTime.Today);

        static SalesForecastSaveInput SavedForecast(ApiCall c, Guid? k1mf800) =>
            k1mf800 != null && c.Office.Wbp3001.Forecasts.TryGetValue(k1mf800.Value, out var forecast) ? forecast : null;

        /// <summary>A line of product no, for a promo or free line.</summary>
        Wbw3001Wbik1dt ProductLine(ApiCall c, string no, Wbw3001Wbik1mf master)
        {
            var line = new Wbw3001Wbik1dt { K1dt001 = no };
            SetLine(c, line, c.Office.FindProduct(no) ?? throw new ApiError($"查無商品 {no}！"), master);
            line.K1dt700 = master.K1mf800;
            return line;
        }

        /// <summary>The picking objects valid today, in their order.</summary>
        static List<WbijsobModel> Jsobs(Wbp3001Data data) => (data.Jsobs ?? new List<WbijsobModel>())
            .Where(j => (j.Jsob004 == null || j.Jsob004 <= DateTime.Today) && (j.Jsob005 == null || DateTime.Today <= j.Jsob005)).OrderBy(j => j.Jsob003).ToList();

        /// <summary>The store's deductible amount, what its other open orders use of it and what is left.</summary>
        Wbw3001RqykdamntUsingInfo Deduction(ApiCall c, Guid? k1mf800)
        {
            var book = Book(c.Office);
            decimal using305;
            lock (book)
                using305 = book.Bills.Where(b => b.Store == c.Session.Store.Id && b.Master.K1mf006 != true && b.Master.K1mf800 != k1mf800).Sum(b => b.Master.K1mf305 ?? 0);
            var deductible = c.Office.Wbp3001.Deductible;
            return new Wbw3001RqykdamntUsingInfo { Rqykdamnt = deductible, UsingK1mf305 = using305, AvailableK1mf305 = Math.Max(0, deductible - using305) };
        }

        /// <summary>
        /// A new order: a copy of the lines of CopyK1mf100 (and of its promo lines), for the same
        /// object; else, while picking objects are valid, for the object NewById names, asked first
        /// (a customized reply "jsob001" with the objects and the deduction left).
        /// </summary>
        protected override Wbw3001OutputModel New(ApiCall c)
        {
            var input = c.Read<Wbw3001InputModel>();
            var master = NewMaster(c);
            master.K1mf101 = c.Session.Store.Id;
            if (!string.IsNullOrEmpty(input.CopyK1mf100))
            {
                var bill = Find(c, input.CopyK1mf100);
                master.K1mf101 = bill.Master.K1mf101;
                master.K1mf104 = bill.Master.K1mf104;
                master.K1mf112 = bill.Master.K1mf112;
                master.K1mf113 = bill.Master.K1mf113;
                return Catalogue(c, master, bill.Detail.Where(l => l.K1dt302 != 1).ToList());
            }
            var jsobs = Jsobs(c.Office.Wbp3001);
            if (jsobs.Count == 0)
                return Catalogue(c, master, new List<Wbw3001Wbik1dt>());
            if (string.IsNullOrEmpty(input.NewById))
            {
                var option = new Wbw3001Jsob001Option { Title = "請選擇叫貨對象", Options = jsobs.Select(j => new TextValueModel(j.Jsob002, j.Jsob001)).ToList() };
                return new Wbw3001OutputModel { UserResponse = UserResponse.NewCustomize("jsob001", option), Jsob001Option = option, RqykdamntUsingInfo = Deduction(c, null) };
            }
            var jsob = jsobs.FirstOrDefault(j => j.Jsob001 == input.NewById) ?? throw new ApiError($"查無叫貨對象 {input.NewById}！");
            master.K1mf101 = jsob.Jsob001;
            var output = Catalogue(c, master, new List<Wbw3001Wbik1dt>());
            output.Jsob001 = jsob.Jsob001;
            output.RqykdamntUsingInfo = c.Office.Wbp3001.Deductible > 0 ? Deduction(c, null) : null;
            return output;
        }

        /// <summary>
        /// The order to fill in: its lines marked with their promotions, orderable quantity (Sys001),
        /// order step (K1dt301) and tier price; its promo and free lines (those kept, K1dt302 3 and
        /// 1, with their quantities), price tiers, forecast settings, recent contacts and the
        /// deduction it may take.
        /// </summary>
        protected override Wbw3001OutputModel Catalogue(ApiCall c, Wbw3001Wbik1mf master, List<Wbw3001Wbik1dt> kept)
        {
            var data = c.Office.Wbp3001;
            var promotions = Promotions(c);
            var output = base.Catalogue(c, master, kept.Where(l => l.K1dt302 != 1 && l.K1dt302 != 3).ToList());
            master.K1mf004 = master.K1mf004 ?? DateTime.Today.AddDays(data.LeadDays);
            master.K1mf500 = master.K1mf500 ?? data.DraftVersion;
            master.OtherBillState = master.OtherBillState ?? new Dictionary<string, DateTime?>();
            foreach (var line in output.Detail)
            {
                promotions.Mark(line);
                line.Sys001 = data.Orderable.TryGetValue(line.K1dt001, out var orderable) ? orderable : (decimal?)null;
                line.Sys001Text = line.Sys001 == 0 ? "缺貨" : line.Sys001?.ToString("0.##");
                line.NeedCheckMaxQuality = line.Sys001 != null;
                line.K1dt301 = c.Office.FindProduct(line.K1dt001)?.Step;
                Price(c, promotions, line);
            }
            var (promo, free) = promotions.Check(output.Detail, kept.Where(l => l.K1dt302 == 3).ToList(), no => ProductLine(c, no, master), a => c.Office.Precision.Lpdt043Round(a), false);
            foreach (var line in output.Detail.Where(l => l.HasBeBuy == true))
                line.BeBuyMinQuality = promotions.LeastBoughtTogether(line.K1dt001, output.Detail) is var least && least > 0 ? least : (decimal?)null;
            output.PromoOrders = promo;
            output.FreeOrders = free;
            output.PricConfigs = promotions.PriceConfigs(output.Detail.Select(l => l.K1dt001));
            output.SalesForecastConfig = ForecastConfig(data.ForecastOf(c.Session.Store.Id));
            output.RecentContactWindows = data.ContactWindows;
            output.RecentContactPhones = data.ContactPhones;
            output.RecentAddresses = data.Addresses;
            var deduction = Deduction(c, master.K1mf800);
            output.RealtimeRqykdamntText = data.Deductible > 0 ? $"可抵扣餘額：{deduction.AvailableK1mf305:0.##}" : null;
            output.SaveParams = SaveParams(data, master, deduction);
            Amounts(c, master, output.Detail, promo, deduction);
            return output;
        }

        /// <summary>An order that comes with data.json: for its store, on the current draft, delivered LeadDays after its date.</summary>
        protected override List<Wbw3001Wbik1dt> SeedLines(ApiCall c, Wbw3001Wbik1mf master, Dictionary<string, decimal> lines)
        {
            master.K1mf101 = master.K1mf001;
            master.K1mf004 = master.K1mf003.Value.AddDays(c.Office.Wbp3001.LeadDays);
            master.K1mf500 = c.Office.Wbp3001.DraftVersion;
            master.OtherBillState = new Dictionary<string, DateTime?>();
            return base.SeedLines(c, master, lines);
        }

        /// <summary>
        /// Custom forecasts offer the methods of SalesForecastConfig; the overview (999) the app
        /// keeps only as the default method, so it is no choice of the list.
        /// </summary>
        static SalesForecastConfig ForecastConfig(SalesForecastConfig forecast)
        {
            if (forecast == null) return null;
            return new SalesForecastConfig { IsEnable = forecast.IsEnable, ForecastMethod = forecast.ForecastMethod, IsCustomForecast = forecast.IsCustomForecast, CustomForecastOptions = forecast.GetCustomForecastOptions(false) };
        }

        static Wbw3001SaveParams SaveParams(Wbp3001Data data, Wbw3001Wbik1mf master, Wbw3001RqykdamntUsingInfo deduction) => new Wbw3001SaveParams
        {
            IsDisplayShippingFee = data.ShippingFee > 0,
            IsDisplayK1mf304 = false,
            IsDisplayK1mf305 = data.Deductible > 0,
            CanDoKdamnt = deduction.AvailableK1mf305,
            IsK1mf305Editable = data.Deductible > 0,
            IsK1mf500Changed = master.K1mf500 != data.DraftVersion,
        };

        /// <summary>A line's unit price by its price tier and its amount.</summary>
        static void Price(ApiCall c, Wbp3001Promotions promotions, Wbw3001Wbik1dt line)
        {
            line.K1dt201 = promotions.Price(line.K1dt001, line.K1dt102, line.OriginalK1dt201 ?? line.K1dt201);
            line.K1dt202 = c.Office.Precision.Lpdt043Round(line.K1dt201 * (line.K1dt102 ?? 0));
        }

        /// <summary>
        /// The order's totals: K1mf302 its lines' amount, K1mf303 their count; the shipping fee
        /// unless the lines reach FreeShippingFrom; PaymentAmount the lines, promo lines and
        /// shipping; TotalAmount that less the deduction K1mf305.
        /// </summary>
        static void Amounts(ApiCall c, Wbw3001Wbik1mf master, List<Wbw3001Wbik1dt> lines, List<Wbw3001Wbik1dt> promo, Wbw3001RqykdamntUsingInfo deduction)
        {
            var data = c.Office.Wbp3001;
            var precision = c.Office.Precision;
            var bought = lines.Where(l => l.K1dt102 > 0).ToList();
            master.K1mf302 = precision.Lpdt044Round(bought.Sum(l => l.K1dt202));
            master.K1mf303 = bought.Count;
            master.K1mf301 = bought.Count == 0 || master.K1mf302 >= data.FreeShippingFrom ? 0 : data.ShippingFee;
            master.PaymentAmount = precision.Lpdt044Round(master.K1mf302 + promo.Sum(p => p.K1dt202 ?? 0) + master.K1mf301);
            master.K1mf305 = master.K1mf305 ?? 0;
            master.TotalAmount = master.PaymentAmount - master.K1mf305;
            master.CanDoKdamnt = deduction.AvailableK1mf305;
            master.IsK1mf305Editable = data.Deductible > 0;
            master.K1mf305Msg = $"可抵扣餘額 {deduction.AvailableK1mf305:0.##}（其他未提交叫貨單已用 {deduction.UsingK1mf305:0.##}）";
        }

        /// <summary>Nothing can be ordered of a product out of stock (Sys001 0).</summary>
        protected override void CheckLine(Wbw3001Wbik1dt line, int row, ApiCall c)
        {
            if (c.Office.Wbp3001.Orderable.TryGetValue(line.K1dt001, out var orderable) && orderable == 0)
                throw new ApiError($"第{row}項 {line.K1dt002}：缺貨中，無法叫貨！");
        }

        /// <summary>
        /// The order checked: tier prices, the promotions (buy-together quantities, the free lines
        /// earned, promo lines within what may be bought), the totals, and the deduction within
        /// what is left and the payment. An order opened on an older draft is told so
        /// (IsK1mf500Changed) and moved to the current draft.
        /// </summary>
        protected override Wbw3001OutputModel Validate(ApiCall c, Wbw3001InputModel input)
        {
            var output = base.Validate(c, input);
            var master = output.Master;
            var data = c.Office.Wbp3001;
            var promotions = Promotions(c);
            foreach (var line in output.Detail)
            {
                promotions.Mark(line);
                Price(c, promotions, line);
            }
            var (promo, free) = promotions.Check(output.Detail, input.PromoOrders, no => ProductLine(c, no, master), a => c.Office.Precision.Lpdt043Round(a));
            output.PromoOrders = promo;
            output.FreeOrders = free;
            var deduction = Deduction(c, master.K1mf800);
            output.SaveParams = SaveParams(data, master, deduction);
            master.K1mf500 = data.DraftVersion;
            Amounts(c, master, output.Detail, promo, deduction);
            if (master.K1mf305 < 0 || master.K1mf305 > deduction.AvailableK1mf305)
                throw new ApiError($"抵扣金額須在 0 到 {deduction.AvailableK1mf305:0.##} 之間！");
            if (master.K1mf305 > master.PaymentAmount)
                throw new ApiError("抵扣金額不能超過應付金額！");
            return output;
        }

        /// <summary>Keeps the order's promo and free lines among its lines, and the forecast it was saved with (if any) by its token.</summary>
        protected override void Saved(ApiCall c, Wbw3001InputModel input, Wbw3001OutputModel bill)
        {
            foreach (var line in bill.PromoOrders.Concat(bill.FreeOrders))
            {
                line.K1dt700 = bill.Master.K1mf800;
                line.K1dt800 = Guid.NewGuid();
                bill.Detail.Add(line);
            }
            var forecast = input.Forecast;
            if (forecast?.SalesForecast5 != null || forecast?.SalesForecast7 != null || forecast?.SalesForecastCoco != null)
                c.Office.Wbp3001.Forecasts[bill.Master.K1mf800.Value] = forecast;
        }

        /// <summary>The orders of the session's store, newest first, as their lines.</summary>
        List<List<Wbw3001Wbik1dt>> PastOrders(ApiCall c)
        {
            var book = Book(c.Office);
            lock (book)
                return book.Bills.Where(b => b.Store == c.Session.Store.Id).OrderByDescending(b => b.Master.K1mf003).ThenByDescending(b => b.Master.K1mf100).Select(b => b.Detail.Where(l => l.K1dt302 != 1 && l.K1dt302 != 3).ToList()).ToList();
        }

        void MapOrderCalls(IEndpointRouteBuilder app)
        {
            app.MapApi(Root + "/GetActivityResult", c => Promotions(c).Result(c.Read<Wbw3001GetActivityResultInput>(), a => c.Office.Precision.Lpdt043Round(a)));

            // An arrival reminder is for a product the supplier can't deliver now (Sys001 0).
            app.MapApi(Root + "/OrderableRemind", c =>
            {
                var product = c.Office.FindProduct(c.Str("k1dt001")) ?? throw new ApiError($"查無商品 {c.Str("k1dt001")}！");
                if (c.Office.Wbp3001.Orderable.TryGetValue(product.No, out var orderable) && orderable != 0)
                    throw new ApiError($"{product.Name}可以叫貨，不需到貨提醒！");
                c.Office.Wbp3001.Reminders[(c.Session.Store.Id, c.Session.User.Account, product.No)] = DateTime.Now;
                return new Wbw3001OutputModel();
            });

            // The order date follows the delivery date: LeadDays before it, and not before today.
            app.MapApi(Root + "/OnK1mf004Changed", c =>
            {
                var delivery = Field<DateTime?>(c, "k1mf004")?.Date ?? throw new ApiError("請選擇配送日期！");
                if (delivery < DateTime.Today)
                    throw new ApiError("配送日期不可早於今天！");
                var orderDate = delivery.AddDays(-c.Office.Wbp3001.LeadDays);
                return new Wbw3001OutputModel { NewK1mf003 = orderDate < DateTime.Today ? DateTime.Today : orderDate };
            });

            app.MapApi(Root + "/StandardSalesForecast", c => new Wbw3001OutputModel
            {
                StandardForecastDetail = new Wbp3001Forecast(c.Office, c.Session.Store.Id).Standard(c.Read<Wbp3001ForecastInputModel>(), c.Office.Wbp3001.ForecastOf(c.Session.Store.Id)?.ForecastMethod, PastOrders(c)),
            });
        }

        static void MapForecastCalls(IEndpointRouteBuilder app)
        {
            Wbp3001Forecast Forecast(ApiCall c) => new Wbp3001Forecast(c.Office, c.Session.Store.Id);
            const string page5 = "App2/Wbp3001SalesForecast5/", page7 = "App2/Wbp3001SalesForecast7/", coco = "App2/Wbp3001SalesForecastCoco/";

            foreach (var call in new[] { "New", "Edit" })
            {
                app.MapApi(page5 + call, c => { var input = c.Read<SalesForecast5Input>(); return Forecast(c).Forecast5(input, call == "Edit" ? SavedForecast(c, input.K1mf800) : null); });
                app.MapApi(page7 + call, c => { var input = c.Read<SalesForecast7Input>(); return Forecast(c).Forecast7(input, call == "Edit" ? SavedForecast(c, input.K1mf800) : null); });
                app.MapApi(coco + call, c => { var input = c.Read<SalesForecastCocoInput>(); return Forecast(c).ForecastCoco(input, call == "Edit" ? SavedForecast(c, input.K1mf800) : null); });
            }

            app.MapApi(page5 + "OnDateRangeChanged", c =>
            {
                var master = c.Read<SalesForecast5Wbiwyrq>();
                Forecast(c).Targets5(master);
                return new SalesForecast5Output { Wyrq202 = master.Wyrq202, Wyrq203 = master.Wyrq203, Wyrq204 = master.Wyrq204, ForecastMsg = master.ForecastMsg };
            });
            app.MapApi(page5 + "Reforecast", c =>
            {
                var master = Field<SalesForecast5Wbiwyrq>(c, "screenMaster") ?? throw new ApiError("沒有預測條件！");
                var rows = new List<SalesForecast5Wbiwyrq>();
                Field<FormGroupedDetailModel<SalesForecast5Wbiwyrq>>(c, "screenGroupDetail")?.ForeachGroupItem(r => { rows.Add(r); return true; });
                var forecast = Forecast(c);
                rows.ForEach(r => forecast.Reforecast5(master, r));
                return new SalesForecast5Output { Master = master, Detail = rows };
            });

            app.MapApi(page7 + "OnCorq309Changed", c => new SalesForecast7Output { Corq203 = Forecast(c).Target7(c.Read<SalesForecast7Wbicorq>()) });
            app.MapApi(page7 + "OnCorq203Changed", c =>
            {
                var rows = new List<SalesForecast7Wbicorq>();
                Field<FormGroupedDetailModel<SalesForecast7Wbicorq>>(c, "detail")?.ForeachGroupItem(r => { rows.Add(r); return true; });
                Forecast(c).Reforecast7(Field<decimal?>(c, "corq202"), Field<decimal?>(c, "corq203"), rows);
                return new SalesForecast7Output { Detail = rows };
            });

            app.MapApi(coco + "OnCorq307Changed", c =>
            {
                var forecast = Forecast(c);
                var hint = forecast.Estimate(Field<DateTime?>(c, "corq306"), Field<DateTime?>(c, "corq307"), out var estimate);
                return Coco(c, estimate, hint);
            });
            app.MapApi(coco + "OnCorq203Changed", c => Coco(c, Field<decimal?>(c, "corq203"), null));
        }

        /// <summary>The overview's rows worked out again at the sales rate of the target turnover against the actual one.</summary>
        static SalesForecastCocoOutput Coco(ApiCall c, decimal? target, string hint)
        {
            var rows = new List<SalesForecastCocoWbicorq>();
            Field<FormGroupedDetailModel<SalesForecastCocoWbicorq>>(c, "detail")?.ForeachGroupItem(r => { rows.Add(r); return true; });
            var rate = Wbp3001Forecast.Rate(target, Field<decimal?>(c, "corq202"));
            new Wbp3001Forecast(c.Office, c.Session.Store.Id).ReforecastCoco(rate, rows);
            return new SalesForecastCocoOutput { Corq203 = target, LackDatesHint = hint, SalesRate = rate, Detail = rows };
        }
    }
}
