// Stand-in back office: the store goods receipt (Wbp3004): the quantity received is K1dt101 (count unit), priced in the buying unit (K1dt110, K1dt011) against what was bought and not yet received (K1dt102).
using System.Collections.Generic;
using System.Linq;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;

namespace Lanvivex.Server
{
    public class Wbp3004Api : BillFormApi<Wbp3004AppGetResourceOutputModel, Wbik1mf, Wbw3004Wbik1dt, BillInputModel<Wbw3004Wbik1dt>, BillOutputModel<Wbik1mf, Wbw3004Wbik1dt>, BillOnePageModel>
    {
        public const string Outdated = "採購量已異動，請重新開啟單據！";

        public override string No => "WBP3004";

        protected override decimal? GetQuantity(Wbw3004Wbik1dt line) => line.K1dt101;

        protected override void SetQuantity(Wbw3004Wbik1dt line, decimal? quantity) => line.K1dt101 = quantity;

        protected override decimal? PricedQuantity(Wbw3004Wbik1dt line) => line.K1dt110;

        protected override void FillResource(Wbp3004AppGetResourceOutputModel resource, ApiCall c)
        {
            SetFields(resource, "K1mf003 進貨日期, K1mf010 備註, K1mf100 單號, K1mf302 金額, K1mf303 數量",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 計數單位, K1dt011 計價單位, K1dt101 進貨數量, K1dt102 採購量, K1dt110 計價數量, K1dt201 單價, K1dt202 金額",
                "K1mf003, K1mf010, K1dt101, K1dt110", "K1mf003, K1dt101");
            resource.IsOverCountCtrlEnabled = true;
        }

        protected override BillOutputModel<Wbik1mf, Wbw3004Wbik1dt> Catalogue(ApiCall c, Wbik1mf master, List<Wbw3004Wbik1dt> kept)
        {
            var output = base.Catalogue(c, master, kept);
            output.Units = c.Office.ProductUnits;
            return output;
        }

        /// <summary>The product's buying unit: its unit other than the count unit, if it has one.</summary>
        static Wbiitut BuyingUnit(ApiCall c, Product p) => c.Office.ProductUnits.Find(u => u.Itut001 == p.No && u.Itut002 != p.Unit);

        /// <summary>What the store has bought of the product and not yet received.</summary>
        static decimal Bought(ApiCall c, string product) =>
            c.Office.Purchases.TryGetValue(c.Session.Store.Id, out var bought) && bought.TryGetValue(product ?? "", out var q) ? q : 0;

        /// <summary>Priced in the buying unit: its price, and the quantity received turned into it unless given.</summary>
        protected override void SetLine(ApiCall c, Wbw3004Wbik1dt line, Product p, Wbik1mf master)
        {
            base.SetLine(c, line, p, master);
            var unit = BuyingUnit(c, p);
            line.K1dt011d = unit?.Itut002 ?? p.Unit;
            line.K1dt011 = c.Office.Units.Find(u => u.No == line.K1dt011d)?.Name;
            line.K1dt201 = c.Office.Precision.Lpdt042Round(p.Price * (unit?.Itut006 ?? 1));
            line.K1dt102 = Bought(c, p.No);
            line.K1dt110 = line.K1dt110 ?? UnitHelper.TransformUnit(c.Office.ProductUnits, p.No, line.K1dt005d, line.K1dt011d, line.K1dt101, c.Office.Precision.Lpdt036);
        }

        /// <summary>A receipt opened before what was bought changed is outdated: the app is told so and closes it.</summary>
        protected override AppCUDOutputModel CheckSave(ApiCall c, Wbik1mf master)
        {
            var lines = c.Read<BillInputModel<Wbw3004Wbik1dt>>().Detail ?? new List<Wbw3004Wbik1dt>();
            if (lines.Any(l => (l.K1dt102 ?? 0) != Bought(c, l.K1dt001)))
                return new AppCUDOutputModel { UserResponse = UserResponse.NewCustomize("outdated", Outdated) };
            return null;
        }

        /// <summary>Submitting receives the goods: what was bought and not yet received goes down by them.</summary>
        protected override void Confirm(ApiCall c, Wbik1mf master, List<Wbw3004Wbik1dt> detail)
        {
            base.Confirm(c, master, detail);
            lock (c.Office.Purchases)
            {
                if (!c.Office.Purchases.TryGetValue(c.Session.Store.Id, out var bought))
                    return;
                foreach (var line in detail.Where(l => bought.ContainsKey(l.K1dt001)))
                    bought[line.K1dt001] = System.Math.Max(0, bought[line.K1dt001] - (line.K1dt110 ?? 0));
            }
        }
    }
}
