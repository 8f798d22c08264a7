// Stand-in back-office server: the store stock count (Wbp3003): counted lines (K1dt401), counted in the product's large, middle and small units.
using System.Collections.Generic;
using System.Linq;
using Winton.Apos.Service.Pcl.Function;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003;

namespace Lanvivex.Server
{
    public class Wbp3003Api : BillFormApi<Wbp3003AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public override string No => "WBP3003";

        protected override decimal? GetQuantity(Wbik1dt line) => line.K1dt101;

        protected override void SetQuantity(Wbik1dt line, decimal? quantity) => line.K1dt101 = quantity;

        /// <summary>A counted line belongs to the count, also when nothing was found (0).</summary>
        protected override bool InBill(Wbik1dt line) => line.K1dt401 == true;

        protected override void FillResource(Wbp3003AppGetResourceOutputModel resource, ApiCall c)
        {
            SetFields(resource, "K1mf003 盤點日期, K1mf010 備註, K1mf100 單號, K1mf302 金額, K1mf303 數量",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt011 大單位, K1dt011n 大單位數量, K1dt012 中單位, K1dt012n 中單位數量, K1dt013 小單位, K1dt013n 小單位數量, K1dt101 盤點數量, K1dt201 單價, K1dt202 金額, K1dt401 盤點",
                "K1mf003, K1mf010, K1dt011n, K1dt012n, K1dt013n, K1dt101, K1dt401", "K1mf003");
            resource.IsEnablePdqb = false;
        }

        /// <summary>The line's units: large, middle and small, in data.json's order, with no count yet.</summary>
        protected override void SetLine(ApiCall c, Wbik1dt line, Product p, Wbik1mf master)
        {
            base.SetLine(c, line, p, master);
            var units = c.Office.ProductUnits.Where(u => u.Itut001 == p.No).ToList();
            string Name(int i) => i < units.Count ? c.Office.Units.Find(u => u.No == units[i].Itut002)?.Name : null;
            string Code(int i) => i < units.Count ? units[i].Itut002 : null;
            (line.K1dt011, line.K1dt011d, line.K1dt012, line.K1dt012d, line.K1dt013, line.K1dt013d) = (Name(0), Code(0), Name(1), Code(1), Name(2), Code(2));
            line.K1dt011n ??= units.Count > 0 ? 0 : null;
            line.K1dt012n ??= units.Count > 1 ? 0 : null;
            line.K1dt013n ??= units.Count > 2 ? 0 : null;
        }

        /// <summary>
        /// A line counted in units: its quantity is, as the app works it out, the sum over the units
        /// counted (above 0) of each count turned into the product's own unit and rounded by Lpdt036.
        /// </summary>
        protected override void CheckLine(Wbik1dt line, int row, ApiCall c)
        {
            var units = c.Office.ProductUnits.Where(u => u.Itut001 == line.K1dt001).ToList();
            if (units.Count == 0)
                return;
            var counts = new[] { line.K1dt011n, line.K1dt012n, line.K1dt013n };
            var own = c.Office.FindProduct(line.K1dt001).Unit;
            var quantity = units.Select((u, i) => counts[i] > 0 ? UnitHelper.TransformUnit(units, line.K1dt001, u.Itut002, own, counts[i], c.Office.Precision.Lpdt036) : 0).Sum();
            if (counts.Any(n => n < 0) || quantity != line.K1dt101)
                throw new ApiError($"第{row}項 {line.K1dt002}：數量與單位數量不符！");
        }

        /// <summary>A bill to fill in, with the unit sizes the app counts with.</summary>
        protected override BillOutputModel Catalogue(ApiCall c, Wbik1mf master, List<Wbik1dt> kept)
        {
            var output = base.Catalogue(c, master, kept);
            output.Units = c.Office.ProductUnits;
            return output;
        }
    }
}
