// Stand-in back-office server: what the purchase bills (order 3022, receipt 3023, return 3024) share: a supplier, price units, priced amounts.
using System.Collections.Generic;
using System.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;

namespace Lanvivex.Server
{
    /// <summary>
    /// A purchase bill is made with one supplier (K1mf102 number, K1mf101 name; a new bill takes
    /// the first supplier) and lists that supplier's products. A line counts K1dt101 in the
    /// product's unit (K1dt004) and is priced by K1dt110 in the price unit (K1dt011d): the unit
    /// price K1dt201 is per price unit and may be changed; K1dt202 = K1dt201 × K1dt110. The units
    /// and their factors (Itut006) go with the bill, for the app to convert K1dt101 into K1dt110.
    /// </summary>
    public abstract class PurchaseBillApi<TResource, TDetail, TInput, TOutput, TOnePage> : BillFormApi<TResource, Wbik1mf, TDetail, TInput, TOutput, TOnePage>
        where TResource : AppGetResourceOutputModel, new()
        where TDetail : Wbik1dt, new()
        where TInput : BillInputModel<Wbik1mf, TDetail>
        where TOutput : BillOutputModel<Wbik1mf, TDetail>, new()
        where TOnePage : BillOnePageModel, new()
    {
        /// <summary>What the bill does, in its field names, e.g. "採購".</summary>
        protected abstract string Word { get; }

        /// <summary>Sets the line's group, its product category.</summary>
        protected abstract void SetCategory(TDetail line, string category);

        protected override decimal? GetQuantity(TDetail line) => line.K1dt101;

        protected override void SetQuantity(TDetail line, decimal? quantity) => line.K1dt101 = quantity;

        protected override decimal? PricedQuantity(TDetail line) => line.K1dt110;

        protected override void FillResource(TResource resource, ApiCall c)
        {
            SetFields(resource, $"K1mf003 {Word}日期, K1mf010 備註, K1mf100 單號, K1mf101 廠商, K1mf302 金額, K1mf303 數量",
                $"K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt011 計價單位, K1dt101 {Word}數量, K1dt110 計價數量, K1dt201 單價, K1dt202 金額",
                "K1mf003, K1mf010, K1dt101, K1dt110, K1dt201", "K1mf003, K1dt101");
        }

        protected override Wbik1mf NewMaster(ApiCall c)
        {
            var master = base.NewMaster(c);
            var supplier = c.Office.Suppliers.First();
            master.K1mf102 = supplier.No;
            master.K1mf101 = supplier.Name;
            return master;
        }

        protected override IEnumerable<Product> Products(ApiCall c, Wbik1mf master, List<TDetail> kept)
            => c.Office.Products.Where(p => p.Supplier == master.K1mf102);

        protected override TOutput Catalogue(ApiCall c, Wbik1mf master, List<TDetail> kept)
        {
            var output = base.Catalogue(c, master, kept);
            output.Units = output.Detail.Where(l => l.K1dt011d != l.K1dt004).SelectMany(l => new[]
            {
                new Wbiitut { Itut001 = l.K1dt001, Itut002 = l.K1dt004, Itut003 = l.K1dt005, Itut006 = c.Office.FindProduct(l.K1dt001).PriceUnitFactor },
                new Wbiitut { Itut001 = l.K1dt001, Itut002 = l.K1dt011d, Itut003 = l.K1dt011, Itut006 = 1 },
            }).ToList();
            return output;
        }

        /// <summary>
        /// The catalogue's values, with the line's own unit price kept (rounded by Lpdt042); a
        /// product priced in its own unit has K1dt110 = K1dt101.
        /// </summary>
        protected override void SetLine(ApiCall c, TDetail line, Product p, Wbik1mf master)
        {
            var price = line.K1dt201;
            base.SetLine(c, line, p, master);
            SetCategory(line, line.K1dt004);
            line.K1dt004 = p.Unit;
            line.K1dt011d = p.PriceUnit ?? p.Unit;
            line.K1dt011 = c.Office.Units.Find(x => x.No == line.K1dt011d)?.Name;
            line.K1dt201 = c.Office.Precision.Lpdt042Round(price ?? p.Price / (p.PriceUnitFactor ?? 1));
            line.K1dt110 = line.K1dt011d == line.K1dt004 ? line.K1dt101 : line.K1dt110 ?? 0;
        }

        /// <summary>A purchase bill that comes with data.json is made with its first product's supplier, its lines priced by their quantity in the price unit.</summary>
        protected override List<TDetail> SeedLines(ApiCall c, Wbik1mf master, Dictionary<string, decimal> lines)
        {
            var supplier = c.Office.Suppliers.Find(s => s.No == c.Office.FindProduct(lines.Keys.First()).Supplier);
            (master.K1mf102, master.K1mf101) = (supplier.No, supplier.Name);
            var detail = base.SeedLines(c, master, lines);
            foreach (var line in detail)
            {
                line.K1dt110 = line.K1dt101 * (c.Office.FindProduct(line.K1dt001).PriceUnitFactor ?? 1);
                line.K1dt202 = c.Office.Precision.Lpdt043Round(line.K1dt201 * line.K1dt110);
            }
            return detail;
        }

        /// <summary>Also: every line of the bill's supplier, priced (K1dt110 above 0) at a unit price not below 0.</summary>
        protected override TOutput Validate(ApiCall c, TInput input)
        {
            var output = base.Validate(c, input);
            foreach (var line in output.Detail)
            {
                if (c.Office.FindProduct(line.K1dt001).Supplier != output.Master.K1mf102)
                    throw new ApiError($"{line.K1dt002} 不是廠商 {output.Master.K1mf101} 的商品！");
                if (!(line.K1dt110 > 0))
                    throw new ApiError($"{line.K1dt002}：請輸入計價數量！");
                if (line.K1dt201 < 0)
                    throw new ApiError($"{line.K1dt002}：單價不可小於 0！");
            }
            return output;
        }
    }
}
