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
        public List<DailySales> Sales { get; set; }
        public List<StockCount> Stock { get; set; }

        /// <summary>Each order's promo and free lines and its forecast, by the order's token K1mf800.</summary>
        [JsonIgnore]
        public ConcurrentDictionary<Guid, (List<Wbw3001Wbik1dt> Promo, List<Wbw3001Wbik1dt> Free, SalesForecastSaveInput Forecast)> Extras { get; } = new ConcurrentDictionary<Guid, (List<Wbw3001Wbik1dt>, List<Wbw3001Wbik1dt>, SalesForecastSaveInput)>();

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
        /// </summary>
        public (List<Wbw3001Wbik1dt> Promo, List<Wbw3001Wbik1dt> Free) Check(List<Wbw3001Wbik1dt> lines, List<Wbw3001Wbik1dt> promoAsked, Func<string, Wbw3001Wbik1dt> product, Func<decimal, decimal> amount)
        {
            foreach (var needed in lines.SelectMany(l => l.NeedBuyK1dt001s ?? new List<string>()).Distinct())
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
                if (asked > p.MaxQuality)
                    throw new ApiError($"{p.K1dt002}最多可加購 {p.MaxQuality:0.##}！");
                p.K1dt102 = asked;
                p.K1dt202 = amount((p.K1dt201 ?? 0) * asked);
            }
            return (promo.Where(p => p.K1dt102 > 0).ToList(), free.Where(f => f.K1dt102 > 0).ToList());
        }
    }
}

namespace Lanvivex.Server
{
    /// <summary>The store order's calls under App2/Wbp3001 and those of its forecast pages.</summary>
    public class Wbp3001Api : BillFormApi
    {
        public override string No => "WBP3001";

        public override void Map(IEndpointRouteBuilder app)
        {
            MapOrderCalls(app);
            MapForecastCalls(app);
        }

        static T Field<T>(ApiCall c, string name) =>
            c.Body.GetValue(name, StringComparison.OrdinalIgnoreCase) is Newtonsoft.Json.Linq.JToken t
                ? t.ToObject<T>(JsonSerializer.Create(JsonSettingBase.GetSerializerSettings())) : default;

        static Wbp3001Promotions Promotions(ApiCall c) => new Wbp3001Promotions(c.Office.Wbp3001, DateTime.Today);

        static SalesForecastSaveInput SavedForecast(ApiCall c, Guid? k1mf800) =>
            k1mf800 != null && c.Office.Wbp3001.Extras.TryGetValue(k1mf800.Value, out var extras) ? extras.Forecast : null;

        /// <summary>The orders of the session's store, newest first, as their lines.</summary>
        protected virtual List<List<Wbw3001Wbik1dt>> PastOrders(ApiCall c) => new List<List<Wbw3001Wbik1dt>>();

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
                StandardForecastDetail = new Wbp3001Forecast(c.Office, c.Session.Store.Id).Standard(c.Read<Wbp3001ForecastInputModel>(), c.Office.Wbp3001.Forecast?.ForecastMethod, PastOrders(c)),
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
