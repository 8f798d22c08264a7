// Stand-in back-office server: the bill calls every bill form shares (interim, until the shared handler of issue 9 lands).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex2.Service;

namespace Lanvivex.Server
{
    /// <summary>
    /// A bill form's calls under Root: Resource, OnePage, New, Edit, ValidateCart, Create,
    /// CreateAndConfirm, Update, UpdateAndConfirm, Preview, Confirm and Destroy. A new bill's lines
    /// are the product catalogue; saving keeps the lines in the bill (InBill), works out amounts
    /// and totals, and numbers the bill store + yyMMdd + sequence.
    /// </summary>
    public abstract class BillFormApi<TResource, TMaster, TDetail, TInput, TOutput, TOnePage> : BillFormApi
        where TResource : AppGetResourceOutputModel, new()
        where TMaster : Wbik1mf, new()
        where TDetail : Wbik1dt, new()
        where TInput : BillInputModel<TMaster, TDetail>
        where TOutput : BillOutputModel<TMaster, TDetail>, new()
        where TOnePage : BillOnePageModel, new()
    {
        public const int Open = 0, Confirmed = 20;

        /// <summary>One-page categories: 0 all bills, 1 not yet confirmed, 2 confirmed.</summary>
        public const int CategoryAll = 0, CategoryUnconfirmed = 1, CategoryConfirmed = 2;

        /// <summary>Decimal places of quantities (Lpdt036), prices (Lpdt042), line amounts (Lpdt043) and totals (Lpdt044).</summary>
        public static readonly PrecisionService Precision = new PrecisionService { Lpdt036 = 1, Lpdt042 = 2, Lpdt043 = 0, Lpdt044 = 0 };

        static readonly ConditionalWeakTable<BackOffice, List<(string Store, TMaster Master, List<TDetail> Detail)>> Books = new();

        public string BillId => "Wbw" + No.Substring(3);

        protected abstract decimal? GetQuantity(TDetail line);

        protected abstract void SetQuantity(TDetail line, decimal? quantity);

        protected abstract void FillResource(TResource resource, ApiCall c);

        /// <summary>Whether a line sent belongs to the bill; by default, when it has a quantity.</summary>
        protected virtual bool InBill(TDetail line) => GetQuantity(line) > 0;

        /// <summary>A form's own values of a line from its product (and a form's own check when checking: throw ApiError).</summary>
        protected virtual void FillLine(ApiCall c, TDetail line, Product p, bool checking) { }

        /// <summary>A form's own additions to a bill sent to the app.</summary>
        protected virtual void FillOutput(ApiCall c, TOutput output) { }

        /// <summary>Field names from "K1mf003 日期, K1mf010 備註".</summary>
        protected static List<FieldDefModel> Fields(string list) => list.Split(',')
            .Select(f => f.Trim().Split(' ')).Select(f => new FieldDefModel { Field = f[0], Name = f[1] }).ToList();

        public override void Map(IEndpointRouteBuilder app)
        {
            app.MapApi(Root + "/Resource", Resource);
            app.MapApi(Root + "/OnePage", OnePage);
            app.MapApi(Root + "/New", c => Catalogue(c, NewMaster(c), new List<TDetail>()));
            app.MapApi(Root + "/Edit", c =>
            {
                var bill = Find(c, c.Str("k1mf100"));
                return Catalogue(c, Clone(bill.Master), bill.Detail);
            });
            app.MapApi(Root + "/ValidateCart", c => Validate(c, c.Read<TInput>()));
            app.MapApi(Root + "/Create", c => Save(c, true, false));
            app.MapApi(Root + "/CreateAndConfirm", c => Save(c, true, true));
            app.MapApi(Root + "/Update", c => Save(c, false, false));
            app.MapApi(Root + "/UpdateAndConfirm", c => Save(c, false, true));
            app.MapApi(Root + "/Preview", c =>
            {
                var bill = Find(c, c.Str("k1mf100"));
                var output = new TOutput { Master = Clone(bill.Master), Detail = bill.Detail.Select(Clone).ToList() };
                FillOutput(c, output);
                return output;
            });
            app.MapApi(Root + "/Confirm", c =>
            {
                lock (Book(c.Office))
                {
                    var bill = Find(c, c.Str("k1mf100"));
                    Confirm(bill.Master);
                    return new AppCUDOutputModel { Data = bill.Master.K1mf100, Message = "提交成功" };
                }
            });
            app.MapApi(Root + "/Destroy", c =>
            {
                var book = Book(c.Office);
                lock (book)
                {
                    var bill = Find(c, c.Str("k1mf100"));
                    if (bill.Master.K1mf006 == true)
                        throw new ApiError("單據已提交，不可刪除！");
                    book.RemoveAll(b => b.Master == bill.Master);
                    return new AppCUDOutputModel { Data = bill.Master.K1mf100, Message = "刪除成功" };
                }
            });
        }

        public override int Unconfirmed(BackOffice office, string storeId)
        {
            var book = Book(office);
            lock (book)
                return book.Count(b => b.Store == storeId && b.Master.K1mf006 != true);
        }

        /// <summary>The form's bills of all stores, kept in memory with the server's data.</summary>
        public List<(string Store, TMaster Master, List<TDetail> Detail)> Book(BackOffice office) => Books.GetValue(office, _ => new());

        TResource Resource(ApiCall c)
        {
            var resource = new TResource
            {
                Title = c.Office.Menus.SelectMany(g => g.Bills).FirstOrDefault(m => m.No == No)?.Title,
                OnePageCategories = new List<OnePageCategory> { new("全部", CategoryAll), new("待提交", CategoryUnconfirmed), new("已提交", CategoryConfirmed) },
                PrecisionSetting = Precision,
                CanConfirm = true,
                IsDisplayUnitPrice = true,
            };
            FillResource(resource, c);
            resource.VisiableFields ??= resource.Master.Concat(resource.Detail).Select(f => f.Field).ToList();
            return resource;
        }

        /// <summary>The store's bills, newest first, by category, from bill date k1mf003Start and between k1mf100Start and k1mf100End.</summary>
        ResponsePagination<TOnePage> OnePage(ApiCall c)
        {
            var category = c.Body.GetValue("category", StringComparison.OrdinalIgnoreCase)?.ToObject<int?>() ?? CategoryAll;
            var from = c.Body.GetValue("k1mf003Start", StringComparison.OrdinalIgnoreCase)?.ToObject<DateTime?>();
            var start = c.Str("k1mf100Start");
            var end = c.Str("k1mf100End");
            var book = Book(c.Office);
            List<TOnePage> found;
            lock (book)
            {
                found = book.Where(b => b.Store == c.Session.Store.Id).Select(b => b.Master)
                    .Where(m => category == CategoryAll || (category == CategoryConfirmed) == (m.K1mf006 == true))
                    .Where(m => from == null || m.K1mf003 >= from.Value.Date)
                    .Where(m => string.IsNullOrEmpty(start) || string.CompareOrdinal(m.K1mf100, start) >= 0)
                    .Where(m => string.IsNullOrEmpty(end) || string.CompareOrdinal(m.K1mf100, end) <= 0)
                    .OrderByDescending(m => m.K1mf003).ThenByDescending(m => m.K1mf100).Select(Convert<TOnePage>).ToList();
            }
            return new ResponsePagination<TOnePage> { Page = 1, PerPage = found.Count, Total = found.Count, Data = found };
        }

        TMaster NewMaster(ApiCall c)
        {
            var master = new TMaster { K1mf000 = BillId, K1mf001 = c.Session.Store.Id, K1mf011 = c.Session.Store.Name, K1mf003 = DateTime.Today, K1mf800 = Guid.NewGuid(), K1mf006 = false };
            SetState(master, Open);
            return master;
        }

        /// <summary>A bill to fill in: one line per catalogue product, grouped by category, with the kept lines' values.</summary>
        TOutput Catalogue(ApiCall c, TMaster master, List<TDetail> kept)
        {
            var lines = c.Office.Products.Select(p =>
            {
                var line = kept.FirstOrDefault(k => k.K1dt001 == p.No);
                if (line == null)
                {
                    line = new TDetail { K1dt001 = p.No, K1dt202 = 0 };
                    SetQuantity(line, 0);
                }
                else line = Clone(line);
                SetLine(c, line, p, master, false);
                // Only the bill's own lines carry its K1mf800: the preview lists those.
                line.K1dt700 = kept.Any(k => k.K1dt001 == p.No) ? master.K1mf800 : null;
                return line;
            }).ToList();
            var output = new TOutput { Master = master, Detail = lines };
            FillOutput(c, output);
            return output;
        }

        /// <summary>The catalogue's values of a line: name, category (its group), unit and price.</summary>
        void SetLine(ApiCall c, TDetail line, Product p, TMaster master, bool checking)
        {
            line.K1dt002 = p.Name;
            line.K1dt003 = p.No;
            line.K1dt004 = c.Office.Categories.Find(x => x.No == p.Category)?.Name ?? p.Category;
            line.K1dt005 = c.Office.Units.Find(x => x.No == p.Unit)?.Name;
            line.K1dt005d = p.Unit;
            line.K1dt201 = Precision.Lpdt042Round(p.Price);
            line.K1dt700 = master.K1mf800;
            FillLine(c, line, p, checking);
        }

        /// <summary>
        /// Checks the bill: a header and at least one line in the bill, each of a known product and
        /// with its quantity within the quantity precision. K1dt202 = K1dt201 × quantity (Lpdt043);
        /// the bill's quantity K1mf303 and amount K1mf302 (Lpdt044) are their sums.
        /// </summary>
        TOutput Validate(ApiCall c, TInput input)
        {
            var master = input.Master ?? throw new ApiError("沒有單據表頭！");
            master.K1mf800 = input.K1mf800 ?? master.K1mf800 ?? Guid.NewGuid();
            var lines = (input.Detail ?? new List<TDetail>()).Where(InBill).ToList();
            if (lines.Count == 0)
                throw new ApiError("請至少輸入一項商品！");
            if (lines.Select(l => l.K1dt001).Distinct().Count() != lines.Count)
                throw new ApiError("商品重複！");
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i];
                var product = c.Office.Products.Find(p => p.No == line.K1dt001) ?? throw new ApiError($"第{i + 1}項：查無商品 {line.K1dt001}！");
                SetLine(c, line, product, master, true);
                var quantity = GetQuantity(line) ?? 0;
                if (quantity < 0 || Precision.Lpdt036Round(quantity) != quantity)
                    throw new ApiError($"第{i + 1}項 {product.Name}：數量不正確！");
                line.K1dt202 = Precision.Lpdt043Round(line.K1dt201 * quantity);
            }
            master.K1mf303 = Precision.Lpdt036Round(lines.Sum(l => GetQuantity(l) ?? 0));
            master.K1mf302 = Precision.Lpdt044Round(lines.Sum(l => l.K1dt202));
            return new TOutput { Master = master, Detail = lines };
        }

        /// <summary>
        /// Stores the checked bill: a new one gets its number (sent again with the same token K1mf800,
        /// it updates the bill it made); an existing one must carry the token it was read with.
        /// </summary>
        AppCUDOutputModel Save(ApiCall c, bool isNew, bool confirm)
        {
            var input = c.Read<TInput>();
            var checkedBill = Validate(c, input);
            var master = checkedBill.Master;
            var book = Book(c.Office);
            lock (book)
            {
                var store = c.Session.Store.Id;
                var old = isNew ? book.FirstOrDefault(b => b.Store == store && b.Master.K1mf800 == master.K1mf800) : Find(c, input.K1mf100);
                if (!isNew && old.Master.K1mf800 != master.K1mf800)
                    throw new ApiError("單據已被他人修改，請重新開啟！");
                if (old.Master != null && old.Master.K1mf006 == true && confirm)
                    throw new ApiError("單據已提交！");
                master.K1mf000 = BillId;
                master.K1mf001 = store;
                master.K1mf011 = c.Session.Store.Name;
                master.K1mf003 = (master.K1mf003 ?? DateTime.Today).Date;
                master.K1mf999 = DateTime.Now;
                master.EditorId = c.Session.User.Account;
                master.K1mf100 = old.Master?.K1mf100 ?? NextNumber(book, store, master.K1mf003.Value);
                master.K1mf997 = old.Master?.K1mf997 ?? master.K1mf999;
                master.CreatorId = old.Master?.CreatorId ?? c.Session.User.Account;
                master.K1mf006 = old.Master?.K1mf006 ?? false;
                master.K1mf600 = old.Master?.K1mf600;
                SetState(master, master.K1mf006 == true ? Confirmed : Open);
                if (old.Master != null)
                    book.Remove(old);
                if (confirm)
                    Confirm(master);
                book.Add((store, master, checkedBill.Detail));
                return new AppCUDOutputModel { Data = master.K1mf100, Message = "儲存成功" };
            }
        }

        static string NextNumber(List<(string Store, TMaster Master, List<TDetail> Detail)> book, string store, DateTime date)
        {
            var prefix = store + date.ToString("yyMMdd");
            var last = book.Select(b => b.Master.K1mf100).Where(n => n != null && n.StartsWith(prefix))
                .Select(n => int.TryParse(n.Substring(prefix.Length), out var seq) ? seq : 0).DefaultIfEmpty(0).Max();
            return prefix + (last + 1).ToString("000");
        }

        static void Confirm(TMaster master)
        {
            if (master.K1mf006 == true)
                throw new ApiError("單據已提交！");
            master.K1mf006 = true;
            master.K1mf600 = DateTime.Now;
            SetState(master, Confirmed);
        }

        static void SetState(TMaster master, int state)
        {
            master.BillState = state;
            master.BillStateName = master.BillStateShortName = state == Open ? "開立中" : "已提交";
        }

        (string Store, TMaster Master, List<TDetail> Detail) Find(ApiCall c, string k1mf100)
        {
            var book = Book(c.Office);
            lock (book)
            {
                var bill = book.FirstOrDefault(b => b.Store == c.Session.Store.Id && b.Master.K1mf100 == k1mf100?.Trim());
                return bill.Master == null ? throw new ApiError($"查無單據 {k1mf100}！") : bill;
            }
        }

        static T Clone<T>(T value) => Convert<T>(value);

        /// <summary>A copy of value as T, through JSON, so that replies never share what is kept.</summary>
        static T Convert<T>(object value)
        {
            var serializer = JsonSerializer.Create(JsonSettingBase.GetSerializerSettings());
            return JObject.FromObject(value, serializer).ToObject<T>(serializer);
        }
    }
}
