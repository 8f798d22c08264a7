// Stand-in back-office server: the purchase order (Wbp3022): mailing it, diverting it into a receipt (3023), closing it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using Microsoft.AspNetCore.Routing;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;

namespace Lanvivex.Server
{
    /// <summary>
    /// An order submitted is state 10 (not closed: K1mf201 = 0); diverted into a receipt 40 (s40, K1mf404), received 50 once
    /// a receipt from it is submitted (s50), closed 90 (s90, K1mf406, K1mf201 = 2).
    /// </summary>
    public class Wbp3022Api : PurchaseBillApi<Wbp3022AppGetResourceOutputModel, Wbw3022Wbik1dt, Wbw3022InputModel, Wbw3022OutputModel, Wbp3022AppOnePageOutputModel>
    {
        public const int Submitted = 10, Diverted = 40, Stocked = 50, Closed = 90;

        /// <summary>Where SendReport's mail goes, one .eml file a mail.</summary>
        public static string Outbox => Path.Combine(BackOffice.Folder, "outbox");

        public override string No => "WBP3022";

        protected override string Word => "採購";

        protected override void SetCategory(Wbw3022Wbik1dt line, string category) => line.Itpm015 = category;

        protected override void Confirm(Wbik1mf master)
        {
            base.Confirm(master);
            master.BillState = Submitted;
            master.K1mf201 = 0;
        }

        public override void Map(IEndpointRouteBuilder app)
        {
            base.Map(app);
            app.MapApi(Root + "/NewSendReport", NewSendReport);
            app.MapApi(Root + "/SendReport", SendReport);
            app.MapApi(Root + "/Divert", Divert);
            app.MapApi(Root + "/UpdateMasterState", UpdateMasterState);
        }

        protected override Wbp3022AppOnePageOutputModel OnePageItem(ApiCall c, Wbik1mf master)
        {
            var item = base.OnePageItem(c, master);
            var stocked = BillFormApi.All.OfType<Wbp3023Api>().First().StockedAt(c, master.K1mf100);
            item.OtherBillState = new Dictionary<string, DateTime?>();
            if (master.K1mf404.HasValue)
                item.OtherBillState["s40"] = master.K1mf404;
            if (stocked.HasValue)
                item.OtherBillState["s50"] = stocked;
            if (master.K1mf406.HasValue)
                item.OtherBillState["s90"] = master.K1mf406;
            if (stocked.HasValue && item.BillState == Diverted)
                (item.BillState, item.BillStateName, item.BillStateShortName) = (Stocked, "已進貨", "已進貨");
            return item;
        }

        /// <summary>The mail of an order, to fill in: its subject and its lines as the body.</summary>
        SendReportInputModel NewSendReport(ApiCall c)
        {
            var (_, master, detail) = Find(c, c.Str("billNo"));
            var body = new StringBuilder($"{master.K1mf101} 您好：\n{c.Session.Store.Name} 採購單 {master.K1mf100}（{master.K1mf003:yyyy/MM/dd}）：\n");
            foreach (var line in detail)
                body.Append($"{line.K1dt002} {line.K1dt101:0.##}{line.K1dt005}，{line.K1dt110:0.##}{line.K1dt011} × {line.K1dt201:0.##} = {line.K1dt202:0.##}\n");
            body.Append($"合計：{master.K1mf302:0.##}");
            return new SendReportInputModel
            {
                K1mf100 = master.K1mf100,
                Subject = $"採購單 {master.K1mf100}",
                Header = body.ToString(),
                Receivers = new ObservableCollection<string>(),
            };
        }

        /// <summary>Sends the mail from the sender's account (account and password needed) to the receivers, into the outbox.</summary>
        AppCUDOutputModel SendReport(ApiCall c)
        {
            var report = c.Read<SendReportInputModel>();
            var (_, master, _) = Find(c, report.K1mf100);
            if (string.IsNullOrWhiteSpace(report.Account) || string.IsNullOrEmpty(report.Password))
                throw new ApiError("請設定寄件人的郵件帳號與密碼！");
            if (report.Receivers == null || report.Receivers.Count == 0)
                throw new ApiError("請輸入收件人！");
            if (string.IsNullOrWhiteSpace(report.Subject))
                throw new ApiError("請輸入主旨！");
            var mail = new MailMessage { Subject = report.Subject, Body = report.Header ?? "", SubjectEncoding = Encoding.UTF8, BodyEncoding = Encoding.UTF8 };
            try
            {
                mail.From = new MailAddress(report.Sender ?? "");
                foreach (var receiver in report.Receivers)
                    mail.To.Add(receiver);
            }
            catch (FormatException)
            {
                throw new ApiError("不正確的郵件位址！");
            }
            Directory.CreateDirectory(Outbox);
            using (var smtp = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = Outbox, Credentials = new NetworkCredential(report.Account, report.Password) })
                smtp.Send(mail);
            return new AppCUDOutputModel { Data = master.K1mf100, Message = "郵件已寄出" };
        }

        /// <summary>Makes a receipt (3023) of what the order has not yet received; the order becomes diverted.</summary>
        AppCUDOutputModel Divert(ApiCall c)
        {
            lock (Book(c.Office))
            {
                var (_, master, detail) = Find(c, c.Str("billNo"));
                var state = OnePageItem(c, master).BillState;
                if (!(state == Submitted || state == Received || ((state == Diverted || state == Stocked) && master.K1mf006 == true && (master.K1mf201 ?? 0) == 0)))
                    throw new ApiError($"採購單 {master.K1mf100} {master.BillStateName}，不可轉出！");
                var receipt = BillFormApi.All.OfType<Wbp3023Api>().First().FromOrder(c, master, detail);
                (master.BillState, master.BillStateName, master.BillStateShortName) = (Diverted, "已轉進貨", "已轉進貨");
                master.K1mf404 ??= DateTime.Now;
                return new AppCUDOutputModel { Data = receipt, Message = $"已轉出進貨單 {receipt}" };
            }
        }

        /// <summary>State 2 closes (K1mf201 = 2) an order the back office has received or that is diverted.</summary>
        AppCUDOutputModel UpdateMasterState(ApiCall c)
        {
            var book = Book(c.Office);
            lock (book)
            {
                var guid = c.Body.GetValue("billGuid", StringComparison.OrdinalIgnoreCase)?.ToObject<Guid?>();
                var master = book.Bills.FirstOrDefault(b => b.Store == c.Session.Store.Id && b.Master.K1mf800 == guid).Master
                    ?? throw new ApiError("查無單據！");
                if (c.Str("state") != "2")
                    throw new ApiError($"不支援的狀態 {c.Str("state")}！");
                if (master.BillState != Received && master.BillState != Diverted)
                    throw new ApiError($"採購單 {master.K1mf100} {master.BillStateName}，不可結案！");
                master.K1mf201 = 2;
                master.K1mf406 = DateTime.Now;
                (master.BillState, master.BillStateName, master.BillStateShortName) = (Closed, "已結案", "已結案");
                return new AppCUDOutputModel { Data = master.K1mf100, Message = "結案成功" };
            }
        }
    }
}
