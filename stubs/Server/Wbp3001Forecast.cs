// Stand-in back-office server: the store order's (Wbp3001) sales forecasts, worked out from the store's sales history and stock in data.json.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Winton.Apos.Service.Pcl;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;
using DisplayNameAttribute = Winton.Core.MicroOrm.DisplayNameAttribute;

namespace Lanvivex.Server
{
    /// <summary>A product's daily sales at a store: Qty[0] is yesterday's, Qty[i] that of i+1 days ago; null, a day without data.</summary>
    public class DailySales
    {
        public string Store { get; set; }
        public string Product { get; set; }
        public List<decimal?> Qty { get; set; }
    }

    /// <summary>A product's last stock count at a store, CountDaysAgo days ago, and its moves since.</summary>
    public class StockCount
    {
        public string Store { get; set; }
        public string Product { get; set; }
        public int CountDaysAgo { get; set; }
        public decimal Count { get; set; }
        public decimal In { get; set; }
        public decimal Return { get; set; }
        public decimal TransferIn { get; set; }
        public decimal TransferOut { get; set; }
        public decimal Scrap { get; set; }
    }

    /// <summary>
    /// One store's forecasts. Sales of a day come from the history; a day's turnover is the sum of
    /// quantity × price over the products with data that day. Stock now is the last count plus
    /// receipts and transfers in, less returns, transfers out, scrap and sales since the count.
    /// </summary>
    public class Wbp3001Forecast
    {
        /// <summary>Kamf154: the usage of a period is sales plus scrap (counts and moves less the closing count).</summary>
        public const int UsageMode = 2;

        public static readonly List<TextDecimalValueModel> SafetyFactors = new[] { 1m, 1.1m, 1.2m, 1.5m }
            .Select(f => new TextDecimalValueModel(f.ToString("0.0"), f)).ToList();

        readonly BackOffice office;
        readonly string store;
        readonly PrecisionService precision;
        public DateTime Today { get; } = DateTime.Today;

        public Wbp3001Forecast(BackOffice office, string store)
        {
            this.office = office;
            this.store = store;
            precision = office.Precision;
        }

        IEnumerable<DailySales> History => office.Wbp3001.Sales.Where(s => s.Store == store);

        int HistoryDays => History.Select(s => s.Qty.Count).DefaultIfEmpty(0).Max();

        public decimal? Sold(string product, DateTime day)
        {
            var i = (Today - day.Date).Days - 1;
            var row = History.FirstOrDefault(s => s.Product == product);
            return row == null || i < 0 || i >= row.Qty.Count ? null : row.Qty[i];
        }

        public decimal? Turnover(DateTime day)
        {
            var sold = office.Products.Select(p => Sold(p.No, day) * p.Price).Where(a => a != null).ToList();
            return sold.Count == 0 ? null : sold.Sum();
        }

        static IEnumerable<DateTime> Days(DateTime? from, DateTime? to)
        {
            for (var d = (from ?? DateTime.MaxValue).Date; d <= (to ?? DateTime.MinValue).Date; d = d.AddDays(1))
                yield return d;
        }

        static int DayCount(DateTime? from, DateTime? to) => Days(from, to).Count();

        public decimal SoldIn(string product, DateTime? from, DateTime? to) => Days(from, to).Sum(d => Sold(product, d) ?? 0);

        public decimal TurnoverIn(DateTime? from, DateTime? to) => precision.Lpdt044Round(Days(from, to).Sum(d => Turnover(d) ?? 0));

        /// <summary>The average turnover of the days from..to that have data; 0 when none has.</summary>
        public decimal DailyTurnover(DateTime? from, DateTime? to)
        {
            var days = Days(from, to).Select(Turnover).Where(t => t != null).ToList();
            return days.Count == 0 ? 0 : days.Average().Value;
        }

        /// <summary>Past days before day, step days apart (7: the same weekday), as far back as the history goes.</summary>
        IEnumerable<DateTime> PastDays(DateTime day, int step)
        {
            for (var d = day.Date.AddDays(-step); (Today - d).Days <= HistoryDays; d = d.AddDays(-step))
                if (d < Today)
                    yield return d;
        }

        public StockCount Stock(string product) =>
            office.Wbp3001.Stock.FirstOrDefault(s => s.Store == store && s.Product == product) ?? new StockCount { Store = store, Product = product };

        public decimal StockNow(StockCount s) =>
            Math.Max(0, s.Count + s.In - s.Return + s.TransferIn - s.TransferOut - s.Scrap - SoldIn(s.Product, Today.AddDays(-s.CountDaysAgo), Today.AddDays(-1)));

        DateTime LastCountDay => Today.AddDays(-office.Wbp3001.Stock.Where(s => s.Store == store).Select(s => s.CountDaysAgo).DefaultIfEmpty(7).Max());

        /// <summary>The most the supplier can deliver of a product (Sys001); -1: no limit.</summary>
        decimal Orderable(string product) => office.Wbp3001.Orderable.TryGetValue(product, out var q) ? q : -1;

        static decimal RoundUp(decimal quantity, decimal step) => step > 0 ? Math.Ceiling(quantity / step) * step : Math.Ceiling(quantity);

        /// <summary>
        /// The suggested quantity (K1dt101) of each product for the bill date K1mf003: the average
        /// of its sales on the same weekday of the last ForecastCount weeks (ByWeek, the default),
        /// of the last ForecastCount days (ByDay), of the quantities of the store's last
        /// ForecastCount orders (ByTimes, from pastOrders, newest first) or of the days
        /// ForecastStart..ForecastEnd (ByDayRange); rounded up to the product's order step.
        /// </summary>
        public List<Wbik1dt> Standard(Wbp3001ForecastInputModel input, ForecastMethodEnum? fallback, List<List<Wbw3001Wbik1dt>> pastOrders)
        {
            var day = (input.K1mf003 ?? Today).Date;
            var count = Math.Max(1, input.ForecastCount ?? 4);
            var method = (ForecastMethodEnum?)input.ForecastMethod ?? fallback;
            return office.Products.Select(p =>
            {
                List<decimal> samples;
                switch (method)
                {
                    case ForecastMethodEnum.ByDay:
                        samples = PastDays(day, 1).Select(d => Sold(p.No, d)).Where(q => q != null).Take(count).Select(q => q.Value).ToList();
                        break;
                    case ForecastMethodEnum.ByTimes:
                        samples = pastOrders.Take(count).Select(o => o.Where(l => l.K1dt001 == p.No).Sum(l => l.K1dt102 ?? 0)).ToList();
                        break;
                    case ForecastMethodEnum.ByDayRange:
                        samples = Days(input.ForecastStart, input.ForecastEnd).Select(d => Sold(p.No, d)).Where(q => q != null).Select(q => q.Value).ToList();
                        break;
                    default:
                        samples = PastDays(day, 7).Select(d => Sold(p.No, d)).Where(q => q != null).Take(count).Select(q => q.Value).ToList();
                        break;
                }
                return new Wbik1dt { K1dt001 = p.No, K1dt101 = samples.Count == 0 ? 0 : RoundUp(samples.Average(), p.Step) };
            }).ToList();
        }

        /// <summary>The field names and types ("number", "date", "string") of a forecast row, as the pages' rows read them.</summary>
        public static JObject Def(Type type)
        {
            var columns = new JObject();
            foreach (var p in type.GetProperties().GroupBy(p => p.Name).Select(g => g.First()))
            {
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                var kind = t == typeof(decimal) || t == typeof(int) || t == typeof(double) ? "number" : t == typeof(DateTime) ? "date" : "string";
                columns[char.ToLower(p.Name[0]) + p.Name.Substring(1)] = new JObject { ["name"] = p.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? p.Name, ["type"] = kind };
            }
            return new JObject { ["columns"] = columns };
        }

        /// <summary>Rows grouped by the products' categories, in catalogue order.</summary>
        FormGroupedDetailModel<T> Group<T>(List<T> rows, Func<T, string> product)
        {
            var grouped = FormGroupedDetailModel<T>.New();
            var category = rows.ToDictionary(r => r, r => office.Categories.Find(c => c.No == office.FindProduct(product(r))?.Category)?.Name ?? "");
            grouped.GroupTitles = category.Values.Distinct().Select(c => new TextValueModel(c, c)).ToList();
            grouped.GroupDetail = grouped.GroupTitles.Select(t => new FormGroupedDetailGroup<T> { GroupTitleValue = t.Value, Detail = rows.Where(r => category[r] == t.Value).ToList() }).ToList();
            return grouped;
        }

        #region 萬元預測 (5)

        /// <summary>
        /// Usage per 10,000 of turnover: a product's sales over the basis days Wyrq305..Wyrq306
        /// against their turnover Wyrq202. The targets are the basis' daily turnover times the days
        /// of use Wyrq307..Wyrq308 (Wyrq203) and times the days from Wyrq309 to the day before use
        /// (Wyrq204).
        /// </summary>
        public SalesForecast5Output Forecast5(SalesForecast5Input input, SalesForecastSaveInput saved)
        {
            var master = saved?.SalesForecast5?.Master;
            var rows = saved?.SalesForecast5?.Wbiwyrqs;
            if (master == null)
            {
                var use = (input.K1mf004 ?? Today.AddDays(1)).Date;
                master = new SalesForecast5Wbiwyrq { Wyrq305 = Today.AddDays(-28), Wyrq306 = Today.AddDays(-1), Wyrq307 = use, Wyrq308 = use.AddDays(6), Wyrq309 = Today, Wyrq201 = 1 };
                Targets5(master);
                rows = office.Products.Select(p => new SalesForecast5Wbiwyrq { Wyrq001 = p.No, Wyrq002 = p.Name, Wyrq003 = p.No, Wyrq004 = office.Categories.Find(c => c.No == p.Category)?.Name, Wyrq005 = office.Units.Find(u => u.No == p.Unit)?.Name, Wyrq005d = p.Unit, Wyrq201 = master.Wyrq201, Wyrq301 = p.Step, Sys001 = Orderable(p.No) }).ToList();
                rows.ForEach(r => Reforecast5(master, r));
            }
            return new SalesForecast5Output
            {
                Title = "萬元預測",
                WbiwyrqDef = Def(typeof(SalesForecast5Wbiwyrq)),
                ForecastDays = (master.Wyrq307.Value - Today).TotalDays + 1,
                Master = master,
                GroupedDetail = Group(rows, r => r.Wyrq001),
                Kamf154 = 1,
                Aqxs001s = SafetyFactors,
                IsEnableSys001 = true,
                Wyrq202 = master.Wyrq202,
                Wyrq203 = master.Wyrq203,
                Wyrq204 = master.Wyrq204,
                ForecastMsg = master.ForecastMsg,
                Detail = rows,
            };
        }

        public void Targets5(SalesForecast5Wbiwyrq m)
        {
            var daily = DailyTurnover(m.Wyrq305, m.Wyrq306);
            var useDays = DayCount(m.Wyrq307, m.Wyrq308);
            var beforeDays = DayCount(m.Wyrq309, m.Wyrq307?.AddDays(-1));
            m.Wyrq202 = TurnoverIn(m.Wyrq305, m.Wyrq306);
            m.Wyrq203 = precision.Lpdt044Round(daily * useDays);
            m.Wyrq204 = precision.Lpdt044Round(daily * beforeDays);
            m.ForecastMsg = $"日均營業額 {precision.Lpdt044Round(daily)}，用料 {useDays} 天，配送前 {beforeDays} 天";
        }

        /// <summary>
        /// Wyrq107 = sales ÷ basis turnover × 10,000; Wyrq111 = Wyrq107 × Wyrq204 ÷ 10,000; the raw
        /// quantity is the use of the target Wyrq203 plus Wyrq111 less the stock now (Wyrq109), the
        /// quantity that times the safety factor Wyrq201, and the order its Rq102 within what the
        /// supplier can deliver (Sys001).
        /// </summary>
        public void Reforecast5(SalesForecast5Wbiwyrq m, SalesForecast5Wbiwyrq d)
        {
            var stock = Stock(d.Wyrq001);
            d.Wyrq106 = precision.Lpdt036Round(SoldIn(d.Wyrq001, m.Wyrq305, m.Wyrq306));
            d.Wyrq107 = m.Wyrq202 > 0 ? Math.Round(d.Wyrq106.Value / m.Wyrq202.Value * 10000, 4) : 0;
            d.Wyrq108 = stock.Count;
            d.Wyrq109 = StockNow(stock);
            d.Wyrq110 = stock.Scrap;
            d.Wyrq111 = precision.Lpdt036Round(d.Wyrq107 * (m.Wyrq204 ?? 0) / 10000);
            d.RawWyrq101 = Math.Max(0, precision.Lpdt036Round(d.Wyrq107 * (m.Wyrq203 ?? 0) / 10000 + d.Wyrq111 - d.Wyrq109));
            d.Wyrq101 = precision.Lpdt036Round(d.RawWyrq101 * (d.Wyrq201 ?? m.Wyrq201 ?? 1));
            d.CalculateRq102WithSys001(precision);
        }

        #endregion

        #region 補貨預測 (7) and the overview (Coco)

        /// <summary>A row of a product's counts and moves since the last count (Corq106..Corq112).</summary>
        T Wbicorq<T>(Product p) where T : Winton.Lanvivex.Service.Pcl.Model.Wbicorq, ICalculateSys001, new()
        {
            var s = Stock(p.No);
            return new T
            {
                Corq001 = p.No, Corq002 = p.Name, Corq003 = p.No, Corq004 = office.Categories.Find(c => c.No == p.Category)?.Name,
                Corq005 = office.Units.Find(u => u.No == p.Unit)?.Name, Corq005d = p.Unit,
                Corq106 = s.Count, Corq107 = s.In, Corq108 = s.Return, Corq109 = s.TransferIn, Corq110 = s.TransferOut,
                Corq111 = StockNow(s), Corq112 = s.Scrap, Corq201 = 1, Corq301 = p.Step, Sys001 = Orderable(p.No),
            };
        }

        /// <summary>The sales rate: the target turnover against the actual one, 0 without an actual one.</summary>
        public static decimal? Rate(decimal? target, decimal? actual) => actual > 0 ? Math.Round(target.Value / actual.Value, 4) : 0;

        /// <summary>
        /// The order refills what the last period used, scaled by the next target turnover (Corq203)
        /// against this period's actual one (Corq202) and by the safety factor, less the stock now;
        /// the order is its Rq102 within what the supplier can deliver (Sys001).
        /// </summary>
        public SalesForecast7Output Forecast7(SalesForecast7Input input, SalesForecastSaveInput saved)
        {
            var master = saved?.SalesForecast7?.Master;
            var rows = saved?.SalesForecast7?.Wbicorqs;
            if (master == null)
            {
                var use = (input.K1mf004 ?? Today.AddDays(1)).Date;
                master = new SalesForecast7Wbicorq { Corq305 = LastCountDay, Corq306 = Today, Corq308 = use, Corq309 = use.AddDays(6), Corq201 = 1 };
                master.Corq202 = TurnoverIn(master.Corq305, Today.AddDays(-1));
                master.Corq203 = Target7(master);
                rows = office.Products.Select(Wbicorq<SalesForecast7Wbicorq>).ToList();
                Reforecast7(master.Corq202, master.Corq203, rows);
            }
            return new SalesForecast7Output
            {
                Title = "補貨預測",
                WbicorqDef = Def(typeof(SalesForecast7Wbicorq)),
                ForecastDays = (master.Corq308.Value - Today).TotalDays + 1,
                Master = master,
                GroupedDetail = Group(rows, r => r.Corq001),
                Detail = rows,
                Kamf154 = UsageMode,
                Aqxs001s = SafetyFactors,
                IsEnableSys001 = true,
                Corq203 = master.Corq203,
            };
        }

        /// <summary>The target turnover of the days Corq308..Corq309 at the daily turnover since the last count.</summary>
        public decimal Target7(SalesForecast7Wbicorq m) =>
            precision.Lpdt044Round(DailyTurnover(m.Corq305, Today.AddDays(-1)) * DayCount(m.Corq308, m.Corq309));

        public void Reforecast7(decimal? corq202, decimal? corq203, List<SalesForecast7Wbicorq> rows)
        {
            foreach (var d in rows)
            {
                d.CalculateRawCorq101(UsageMode, Rate(corq203, corq202));
                d.CalculateCorq101(precision, UsageMode);
                d.CalculateRq102WithSys001(precision);
            }
        }

        /// <summary>
        /// The overview: the estimate (Corq204) of the days after this count to the next cut-off
        /// day Corq307 is, day by day, the average turnover of the same weekday in the last four
        /// past weeks; weeks without data are left out and named in LackDatesHint.
        /// </summary>
        public SalesForecastCocoOutput ForecastCoco(SalesForecastCocoInput input, SalesForecastSaveInput saved)
        {
            var master = saved?.SalesForecastCoco?.Master;
            var rows = saved?.SalesForecastCoco?.Wbicorqs;
            if (master == null)
            {
                master = new SalesForecastCocoWbicorq { Corq305 = LastCountDay, Corq306 = Today, Corq307 = Today.AddDays(7), Corq201 = 1 };
                master.Corq202 = TurnoverIn(master.Corq305, Today.AddDays(-1));
                master.LackDatesHint = Estimate(master.Corq306, master.Corq307, out var estimate);
                master.Corq204 = master.Corq203 = estimate;
                master.SalesRate = Rate(master.Corq203, master.Corq202);
                rows = office.Products.Select(Wbicorq<SalesForecastCocoWbicorq>).ToList();
                ReforecastCoco(master.SalesRate, rows);
            }
            return new SalesForecastCocoOutput
            {
                Title = "多商品總覽",
                WbicorqDef = Def(typeof(SalesForecastCocoWbicorq)),
                Master = master,
                GroupedDetail = Group(rows, r => r.Corq001),
                Aqxs001s = SafetyFactors,
                AlertMsg = History.Any() ? null : "門市沒有銷售資料，無法預測！",
                Corq203 = master.Corq203,
                LackDatesHint = master.LackDatesHint,
                SalesRate = master.SalesRate,
                Detail = rows,
            };
        }

        /// <summary>Sums the same-weekday estimates of the days after from up to to; returns the hint naming the past days without data.</summary>
        public string Estimate(DateTime? from, DateTime? to, out decimal estimate)
        {
            var lacking = new SortedSet<DateTime>();
            estimate = 0;
            foreach (var day in Days(from?.AddDays(1), to))
            {
                var weeks = Enumerable.Range(1, 8).Select(k => day.AddDays(-7 * k)).Where(d => d < Today).Take(4).ToList();
                var found = weeks.Select(Turnover).Where(t => t != null).ToList();
                lacking.UnionWith(weeks.Where(d => Turnover(d) == null));
                estimate += found.Count == 0 ? 0 : found.Average().Value;
            }
            estimate = precision.Lpdt044Round(estimate);
            return lacking.Count == 0 ? null : "缺少銷售資料的日期：" + string.Join("、", lacking.Select(d => d.ToString("MM/dd")));
        }

        public void ReforecastCoco(decimal? salesRate, List<SalesForecastCocoWbicorq> rows)
        {
            foreach (var d in rows)
            {
                d.CalculateCorq101(precision, salesRate);
                d.CalculateRq102WithSys001(precision);
            }
        }

        #endregion
    }
}
