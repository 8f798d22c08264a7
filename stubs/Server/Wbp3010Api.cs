// Stand-in back office: the store transfer-in (Wbp3010): another store's saved transfer-out (Wbp3005), whose quantities sent (K1dt101) the store receives (K1dt102) and submits.
using System;
using System.Collections.Generic;
using System.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;

namespace Lanvivex.Server
{
    /// <summary>
    /// A transfer-in is the transfer-out seen from its destination: K1mf001/K1mf011 the sending
    /// store, K1mf002/K1mf012 the receiving one, K1mf102 the transfer-out's number.
    /// </summary>
    public class Wbp3010Api : BillFormApi<Wbp3010AppGetResourceOutputModel, Wbik1mf, Wbp3010AppDetailModel, Wbp3010InputModel, Wbp3010OutputModel, Wbp3010AppOnePageOutputModel>
    {
        public override string No => "WBP3010";

        protected override decimal? GetQuantity(Wbp3010AppDetailModel line) => line.K1dt102;

        protected override void SetQuantity(Wbp3010AppDetailModel line, decimal? quantity) => line.K1dt102 = quantity;

        protected override void FillResource(Wbp3010AppGetResourceOutputModel resource, ApiCall c)
        {
            SetFields(resource, "K1mf003 撥出日期, K1mf004 撥入日期, K1mf011 撥出門市, K1mf010 備註, K1mf100 單號, K1mf302 金額, K1mf303 數量",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt101 撥出量, K1dt102 收貨量, K1dt201 單價, K1dt202 金額",
                "K1mf010, K1dt102", "K1dt102");
        }

        static Wbp3010Api Transfers => All.OfType<Wbp3010Api>().Single();

        static BillBook<Wbik1mf, Wbik1dt> Sent(BackOffice office) => All.OfType<Wbp3005Api>().Single().Book(office);

        /// <summary>Makes (anew) the transfer-in of a saved transfer-out at its destination store, everything sent taken as received.</summary>
        public static void Send(BackOffice office, Wbik1mf sent, List<Wbik1dt> detail)
        {
            var book = Transfers.Book(office);
            lock (book)
            {
                var old = Withdraw(office, sent);
                Add(book, sent, detail, old?.K1mf100 ?? NextNumber(book, sent.K1mf002, DateTime.Today), Guid.NewGuid());
            }
        }

        static void Add(BillBook<Wbik1mf, Wbp3010AppDetailModel> book, Wbik1mf sent, List<Wbik1dt> detail, string no, Guid? guid)
        {
            var master = Convert<Wbik1mf>(sent);
            master.K1mf000 = "Wbw3010";
            master.K1mf102 = sent.K1mf100;
            master.K1mf100 = no;
            master.K1mf800 = guid;
            master.K1mf997 = DateTime.Now;
            master.Upload1s = null;
            SetState(master, Open);
            var lines = detail.Select(l => Convert<Wbp3010AppDetailModel>(l)).ToList();
            lines.ForEach(l => { l.K1dt102 = l.K1dt101; l.K1dt700 = master.K1mf800; });
            book.Bills.Add((sent.K1mf002, master, lines));
        }

        /// <summary>The transfer-ins data.json's to-dos name: each of a transfer-out of the to-do's lines sent from its store From.</summary>
        protected override BillBook<Wbik1mf, Wbp3010AppDetailModel> NewBook(BackOffice office)
        {
            var book = new BillBook<Wbik1mf, Wbp3010AppDetailModel>();
            var outs = Sent(office);
            foreach (var todo in office.Todos.Where(t => t.BillId == BillId))
                lock (outs)
                {
                    var (sent, detail) = All.OfType<Wbp3005Api>().Single().Seed(office, outs, todo.From, null, todo.BillDate.Value, todo.Lines);
                    var to = office.FindStore(todo.DeptId);
                    (sent.K1mf002, sent.K1mf012) = (to.Id, to.Name);
                    Add(book, sent, detail, todo.BillCode, todo.BillGuid);
                }
            return book;
        }

        /// <summary>Takes back the transfer-in of a transfer-out not yet received; returns it.</summary>
        public static Wbik1mf Withdraw(BackOffice office, Wbik1mf sent)
        {
            var book = Transfers.Book(office);
            lock (book)
            {
                var bill = book.Bills.FirstOrDefault(b => b.Master.K1mf102 == sent.K1mf100 && b.Master.K1mf001 == sent.K1mf001);
                if (bill.Master?.K1mf006 == true)
                    throw new ApiError("撥入門市已收貨，不可修改！");
                book.Bills.Remove(bill);
                return bill.Master;
            }
        }

        /// <summary>The transfer-out (its number names its store, so it is one of all stores').</summary>
        (string Store, Wbik1mf Master, List<Wbik1dt> Detail) Source(BackOffice office, Wbik1mf master)
        {
            var book = Sent(office);
            lock (book)
            {
                var bill = book.Bills.FirstOrDefault(b => b.Master.K1mf100 == master.K1mf102);
                return bill.Master == null ? throw new ApiError($"查無撥出單 {master.K1mf102}！") : bill;
            }
        }

        /// <summary>The lines sent, with the quantities received so far (none for a line left out).</summary>
        protected override Wbp3010OutputModel Catalogue(ApiCall c, Wbik1mf master, List<Wbp3010AppDetailModel> kept)
        {
            var lines = Source(c.Office, master).Detail.Select(l =>
            {
                var line = Convert<Wbp3010AppDetailModel>(l);
                line.K1dt102 = kept.FirstOrDefault(k => k.K1dt001 == l.K1dt001)?.K1dt102 ?? 0;
                line.K1dt202 = c.Office.Precision.Lpdt043Round(line.K1dt201 * line.K1dt102);
                line.K1dt700 = master.K1mf800;
                return line;
            }).ToList();
            return new Wbp3010OutputModel
            {
                Master = master,
                Detail = lines,
                GroupTitles = lines.Select(l => l.GroupValue).Distinct().Select(g => new TextValueModel(g, g)).ToList(),
            };
        }

        /// <summary>Only lines sent are received; their quantity sent is the transfer-out's.</summary>
        protected override void CheckLine(Wbp3010AppDetailModel line, int row, ApiCall c)
        {
            var sent = Source(c.Office, c.Read<Wbp3010InputModel>().Master).Detail.FirstOrDefault(l => l.K1dt001 == line.K1dt001)
                ?? throw new ApiError($"第{row}項：{line.K1dt002} 不在撥出單中！");
            line.K1dt101 = sent.K1dt101;
        }

        /// <summary>
        /// The sending store stays the bill's K1mf001/K1mf011 (saving sets the own store there); a
        /// received transfer-in corrected passes its quantities on.
        /// </summary>
        protected override void Saved(ApiCall c, Wbik1mf master, List<Wbp3010AppDetailModel> detail)
        {
            var source = Source(c.Office, master);
            master.K1mf001 = source.Master.K1mf001;
            master.K1mf011 = source.Master.K1mf011;
            if (master.K1mf006 == true)
                Receive(source.Detail, detail);
        }

        static void Receive(List<Wbik1dt> sent, List<Wbp3010AppDetailModel> received)
        {
            foreach (var line in sent)
                line.K1dt102 = received.FirstOrDefault(d => d.K1dt001 == line.K1dt001)?.K1dt102 ?? 0;
        }

        /// <summary>Submitting receives the goods: the transfer-out gets the quantities received and its receiving date.</summary>
        protected override void Confirm(ApiCall c, Wbik1mf master, List<Wbp3010AppDetailModel> detail)
        {
            var source = Source(c.Office, master);
            base.Confirm(c, master, detail);
            master.K1mf004 = DateTime.Today;
            source.Master.K1mf004 = master.K1mf004;
            source.Master.K1mf006 = true;
            source.Master.K1mf600 = master.K1mf600;
            SetState(source.Master, Received);
            source.Master.BillStateName = source.Master.BillStateShortName = "已撥入";
            Receive(source.Detail, detail);
        }

        /// <summary>Sent (s0) when the transfer-out was saved; received (s5) when submitted here.</summary>
        protected override Wbp3010AppOnePageOutputModel OnePageItem(ApiCall c, Wbik1mf master)
        {
            var item = base.OnePageItem(c, master);
            item.OtherBillState = new Dictionary<string, DateTime?> { ["s0"] = master.K1mf997 };
            if (master.K1mf006 == true)
                item.OtherBillState["s5"] = master.K1mf600;
            return item;
        }
    }
}
