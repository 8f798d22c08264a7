// Stand-in back-office server: the purchase receipt (Wbp3023), made from a purchase order or anew; the amount paid is K1mf304.
using System;
using System.Collections.Generic;
using System.Linq;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;

namespace Lanvivex.Server
{
    /// <summary>
    /// A receipt made from an order keeps the order's number in K1mf103 and lists the order's
    /// products: ordered K1dt102, received before K1dt103, and at most K1dt106 % of the ordered
    /// quantity in all (K1dt402). The amount paid K1mf304 may not pass the amount K1mf302 (Kamf175).
    /// </summary>
    public class Wbp3023Api : PurchaseBillApi<Wbp3023AppGetResourceOutputModel, Wbw3023Wbik1dt, Wbw3023InputModel, BillOutputModel<Wbik1mf, Wbw3023Wbik1dt>, BillOnePageModel>
    {
        public override string No => "WBP3023";

        protected override string Word => "進貨";

        protected override void SetCategory(Wbw3023Wbik1dt line, string category) => line.Itpm015 = category;

        protected override void FillResource(Wbp3023AppGetResourceOutputModel resource, ApiCall c)
        {
            base.FillResource(resource, c);
            resource.Master.Add(new Winton.Core.FieldDefModel { Field = "K1mf304", Name = "付款金額" });
            resource.Detail.Add(new Winton.Core.FieldDefModel { Field = "K1dt102", Name = "採購量" });
            resource.EditableFields.Add("K1mf304");
            resource.Kamf175 = true;
            resource.IsOverCountCtrlEnabled = true;
        }

        protected override IEnumerable<Product> Products(ApiCall c, Wbik1mf master, List<Wbw3023Wbik1dt> kept)
            => master.K1mf103 == null ? base.Products(c, master, kept) : c.Office.Products.Where(p => kept.Any(k => k.K1dt001 == p.No));

        protected override void CheckLine(Wbw3023Wbik1dt line, int row, ApiCall c)
        {
            if (line.K1dt402 == true && line.K1dt102 > 0 && line.K1dt101 > line.K1dt106 * 0.01M * line.K1dt102 - line.K1dt103.GetValueOrDefault())
                throw new ApiError($"第{row}項 {line.K1dt002}：進貨數量超過採購未進量！");
        }

        protected override BillOutputModel<Wbik1mf, Wbw3023Wbik1dt> Validate(ApiCall c, Wbw3023InputModel input)
        {
            var output = base.Validate(c, input);
            var master = output.Master;
            master.K1mf304 = c.Office.Precision.Lpdt043Round(master.K1mf304 ?? master.K1mf302);
            if (master.K1mf304 > master.K1mf302)
                throw new ApiError("付款金額不可大於金額！");
            return output;
        }

        /// <summary>When a receipt from the order was first submitted; null when none is.</summary>
        public DateTime? StockedAt(ApiCall c, string order)
        {
            var book = Book(c.Office);
            lock (book)
                return book.Bills.Where(b => b.Store == c.Session.Store.Id && b.Master.K1mf103 == order && b.Master.K1mf006 == true).Min(b => b.Master.K1mf600);
        }

        /// <summary>A new receipt of what the order's lines have not received in its other receipts; returns its number.</summary>
        public string FromOrder(ApiCall c, Wbik1mf order, List<Wbw3022Wbik1dt> lines)
        {
            var book = Book(c.Office);
            lock (book)
            {
                var store = c.Session.Store.Id;
                var received = book.Bills.Where(b => b.Store == store && b.Master.K1mf103 == order.K1mf100).SelectMany(b => b.Detail).ToList();
                var master = NewMaster(c);
                master.K1mf101 = order.K1mf101;
                master.K1mf102 = order.K1mf102;
                master.K1mf103 = order.K1mf100;
                master.K1mf100 = NextNumber(book, store, master.K1mf003.Value);
                master.K1mf997 = master.K1mf999 = DateTime.Now;
                master.CreatorId = master.EditorId = c.Session.User.Account;
                var detail = lines.Select(o =>
                {
                    var line = Convert<Wbw3023Wbik1dt>(o);
                    line.K1dt102 = o.K1dt101;
                    line.K1dt103 = received.Where(r => r.K1dt001 == o.K1dt001).Sum(r => r.K1dt101);
                    line.K1dt106 = 100;
                    line.K1dt402 = true;
                    line.K1dt101 = o.K1dt101 - line.K1dt103;
                    line.K1dt110 = c.Office.Precision.Lpdt036Round(o.K1dt110 * line.K1dt101 / o.K1dt101);
                    line.K1dt202 = c.Office.Precision.Lpdt043Round(line.K1dt201 * line.K1dt110);
                    line.K1dt700 = master.K1mf800;
                    line.K1dt800 = Guid.NewGuid();
                    return line;
                }).Where(l => l.K1dt101 > 0).ToList();
                if (detail.Count == 0)
                    throw new ApiError($"採購單 {order.K1mf100} 已全數進貨！");
                master.K1mf303 = c.Office.Precision.Lpdt036Round(detail.Sum(l => l.K1dt101));
                master.K1mf302 = master.K1mf304 = c.Office.Precision.Lpdt044Round(detail.Sum(l => l.K1dt202));
                book.Bills.Add((store, master, detail));
                return master.K1mf100;
            }
        }
    }
}
