// Stand-in back office: the store receipt (Wbp3008) of the deliveries in data.json: the store counts what came (K1dt103) against what was sent (K1dt102); a receipt submitted with differences waits (40) for its audit (稽核).
using System;
using System.Collections.Generic;
using System.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;

namespace Lanvivex.Server
{
    public class Wbp3008Api : BillFormApi<Wbp3008AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, Wbw3008OutputModel, Wbp3008AppOnePageOutputModel>
    {
        public override string No => "WBP3008";

        protected override decimal? GetQuantity(Wbik1dt line) => line.K1dt103;

        protected override void SetQuantity(Wbik1dt line, decimal? quantity) => line.K1dt103 = quantity;

        protected override void FillResource(Wbp3008AppGetResourceOutputModel resource, ApiCall c)
        {
            SetFields(resource, "K1mf003 出貨日期, K1mf004 到貨日期, K1mf010 備註, K1mf100 單號, K1mf105 快遞公司, K1mf107 快遞單號, K1mf302 金額, K1mf303 數量",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt102 應收量, K1dt103 實收量, K1dt104 差異量, K1dt105 稽核數量, K1dt201 單價, K1dt202 金額, K1dt504 稽核說明",
                "K1mf010, K1dt103", "K1dt103");
        }

        /// <summary>Each store's deliveries, to receive, everything sent taken as come.</summary>
        protected override BillBook<Wbik1mf, Wbik1dt> NewBook(BackOffice office)
        {
            var book = base.NewBook(office);
            foreach (var r in office.Receipts ?? new List<Receipt>())
            {
                var master = Seed(office, book, r.Store, r.No, DateTime.Today.AddDays(-r.DaysAgo), r.Lines).Master;
                (master.K1mf004, master.K1mf105, master.K1mf107) = (DateTime.Today, r.Courier, r.TrackingNo);
            }
            return book;
        }

        /// <summary>A delivery's lines: all sent, taken as come.</summary>
        protected override List<Wbik1dt> SeedLines(ApiCall c, Wbik1mf master, Dictionary<string, decimal> lines) => Lines(c, master, null);

        static Receipt Delivery(ApiCall c, string k1mf100) => c.Office.Receipts.Find(r => r.No == k1mf100) ?? throw new ApiError($"查無出貨單 {k1mf100}！");

        /// <summary>
        /// The lines sent (K1dt102) and those the store added, with the quantities come (K1dt103):
        /// kept ones, else all sent when nothing is kept yet; K1dt104 the shortfall.
        /// </summary>
        List<Wbik1dt> Lines(ApiCall c, Wbik1mf master, List<Wbik1dt> kept)
        {
            var sent = Delivery(c, master.K1mf100).Lines;
            return sent.Keys.Union(kept?.Select(k => k.K1dt001) ?? new string[0]).Select(no =>
            {
                var line = kept?.Find(k => k.K1dt001 == no) is Wbik1dt k ? Convert<Wbik1dt>(k) : new Wbik1dt { K1dt001 = no, K1dt103 = kept == null ? sent[no] : 0 };
                line.K1dt102 = sent.TryGetValue(no, out var q) ? q : 0;
                SetLine(c, line, c.Office.FindProduct(no), master);
                Count(c, line);
                line.K1dt700 = master.K1mf800;
                return line;
            }).ToList();
        }

        void Count(ApiCall c, Wbik1dt line)
        {
            line.K1dt104 = c.Office.Precision.Lpdt036Round(line.K1dt102 - (line.K1dt103 ?? 0));
            line.K1dt202 = c.Office.Precision.Lpdt043Round(line.K1dt201 * (line.K1dt103 ?? 0));
        }

        /// <summary>The receipt's lines; what else the catalogue has may be added (NewItemDetails).</summary>
        protected override Wbw3008OutputModel Catalogue(ApiCall c, Wbik1mf master, List<Wbik1dt> kept)
        {
            var lines = Lines(c, master, kept);
            var others = base.Catalogue(c, master, new List<Wbik1dt>()).Detail.Where(l => lines.All(k => k.K1dt001 != l.K1dt001)).ToList();
            others.ForEach(l => l.K1dt102 = 0);
            return new Wbw3008OutputModel
            {
                Master = master,
                Detail = lines,
                GroupTitles = lines.Select(l => l.GroupValue).Distinct().Select(g => new TextValueModel(g, g)).ToList(),
                NewItemDetails = others,
                NewItemGroupTitles = others.Select(l => l.GroupValue).Distinct().Select(g => new TextValueModel(g, g)).ToList(),
            };
        }

        /// <summary>The quantity sent is the delivery's, not the app's.</summary>
        protected override void CheckLine(Wbik1dt line, int row, ApiCall c)
        {
            line.K1dt102 = Delivery(c, c.Str("k1mf100")).Lines.TryGetValue(line.K1dt001, out var q) ? q : 0;
            Count(c, line);
        }

        /// <summary>A line sent but none come stays with the receipt.</summary>
        protected override void Saved(ApiCall c, Wbik1mf master, List<Wbik1dt> detail)
        {
            foreach (var line in Lines(c, master, detail).Where(l => detail.All(d => d.K1dt001 != l.K1dt001)))
                detail.Add(line);
        }

        /// <summary>A receipt submitted with differences waits for its audit.</summary>
        protected override void Confirm(ApiCall c, Wbik1mf master, List<Wbik1dt> detail)
        {
            base.Confirm(c, master, detail);
            if (Lines(c, master, detail).Any(l => l.K1dt104 != 0))
                SetState(master, Audit);
        }

        /// <summary>稽核: each line's difference is audited, the quantity come (K1dt105) taken, noted (K1dt504); then received.</summary>
        protected override void Approve(ApiCall c, Wbik1mf master, List<Wbik1dt> detail)
        {
            if (master.BillState != Audit)
                throw new ApiError("單據不在待稽核，不可稽核！");
            foreach (var line in detail.Where(l => l.K1dt104 != 0))
            {
                line.K1dt105 = line.K1dt103 ?? 0;
                line.K1dt504 = line.K1dt104 > 0 ? $"短收 {line.K1dt104}" : $"溢收 {-line.K1dt104}";
            }
            base.Approve(c, master, detail);
        }

        /// <summary>The audit step (s40) is done when the receipt is received.</summary>
        protected override Wbp3008AppOnePageOutputModel OnePageItem(ApiCall c, Wbik1mf master)
        {
            var item = base.OnePageItem(c, master);
            item.OtherBillState = new Dictionary<string, DateTime?>();
            if (master.K1mf007.HasValue)
                item.OtherBillState["s40"] = master.K1mf007;
            return item;
        }
    }
}
