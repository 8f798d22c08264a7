// Stand-in back-office server: the bill calls every bill form shares, typed by the form's own request and reply classes.
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// The bills of one form for all stores, and the lock their changes take.
    /// </summary>
    public class BillBook<TMaster, TDetail>
    {
        public List<(string Store, TMaster Master, List<TDetail> Detail)> Bills { get; } = new List<(string, TMaster, List<TDetail>)>();
    }

    /// <summary>
    /// A bill form's calls under Root: Resource, OnePage, New, Edit, ValidateCart, Create,
    /// CreateAndConfirm, Update, UpdateAndConfirm, Preview, Confirm, Approve and Destroy. The
    /// lines of a new bill are the product catalogue; saving keeps the lines with a quantity, with
    /// amounts worked out here by the precision settings, and numbers the bill store + yyMMdd +
    /// sequence. A form subclass names its quantity field and adds its own resource and checks.
    /// </summary>
    public abstract class BillFormApi<TResource, TMaster, TDetail, TInput, TOutput, TOnePage> : BillFormApi
        where TResource : AppGetResourceOutputModel, new()
        where TMaster : Wbik1mf, new()
        where TDetail : Wbik1dt, new()
        where TInput : BillInputModel<TMaster, TDetail>
        where TOutput : BillOutputModel<TMaster, TDetail>, new()
        where TOnePage : Wbik1mf, IBillOnePageModel, new()
    {
        public const int Open = 0, Confirmed = 20, Received = 30, Audit = 40;

        /// <summary>One-page categories: 0 all bills, 1 not yet confirmed, 2 confirmed.</summary>
        public const int CategoryAll = 0, CategoryUnconfirmed = 1, CategoryConfirmed = 2;

        /// <summary>The form's bill id, e.g. "Wbw3002".</summary>
        public string BillId => "Wbw" + No.Substring(3);

        protected abstract decimal? GetQuantity(TDetail line);

        protected abstract void SetQuantity(TDetail line, decimal? quantity);

        /// <summary>The quantity a line's amount is priced by: its quantity.</summary>
        protected virtual decimal? PricedQuantity(TDetail line) => GetQuantity(line);

        /// <summary>The form's own resource: field names and which fields show, edit and are required.</summary>
        protected abstract void FillResource(TResource resource, ApiCall c);

        /// <summary>A form's own check of a line in the bill; throw ApiError to refuse it.</summary>
        protected virtual void CheckLine(TDetail line, int row, ApiCall c) { }

        /// <summary>A form's own check of a bill about to be saved: a reply instead of saving it, or null to save.</summary>
        protected virtual AppCUDOutputModel CheckSave(ApiCall c, TMaster master) => null;

        /// <summary>What a form does once a bill is saved (within the book's lock).</summary>
        protected virtual void Saved(ApiCall c, TMaster master, List<TDetail> detail) { }

        /// <summary>What a form does once a bill is deleted (within the book's lock).</summary>
        protected virtual void Destroyed(ApiCall c, TMaster master) { }

        /// <summary>Whether a line sent belongs to the bill; by default, when it has a quantity.</summary>
        protected virtual bool InBill(TDetail line) => GetQuantity(line) > 0;

        /// <summary>Field names from "K1mf003 日期, K1mf010 備註".</summary>
        static List<FieldDefModel> Fields(string list) => list.Split(',')
            .Select(f => f.Trim().Split(' ')).Select(f => new FieldDefModel { Field = f[0], Name = f[1] }).ToList();

        public override void Map(IEndpointRouteBuilder app)
        {
            app.MapApi(Root + "/Resource", Resource);
            app.MapApi(Root + "/OnePage", OnePage);
            app.MapApi(Root + "/New", New);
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
            app.MapApi(Root + "/Preview", c => Output(Find(c, c.Str("k1mf100"))));
            app.MapApi(Root + "/Confirm", c =>
            {
                lock (Book(c.Office))
                {
                    var bill = Find(c, c.Str("k1mf100"));
                    Confirm(c, bill.Master, bill.Detail);
                    return new AppCUDOutputModel { Data = bill.Master.K1mf100, Message = "提交成功" };
                }
            });
            app.MapApi(Root + "/Approve", c =>
            {
                lock (Book(c.Office))
                {
                    var bill = Find(c, c.Str("k1mf100"));
                    if (bill.Master.K1mf006 != true)
                        throw new ApiError("單據尚未提交！");
                    Approve(c, bill.Master, bill.Detail);
                    return Output(bill);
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
                    book.Bills.RemoveAll(b => b.Master == bill.Master);
                    Destroyed(c, bill.Master);
                    foreach (var upload in bill.Master.Upload1s ?? new List<BillUploadImageModel>())
                        c.Office.Attachments.TryRemove(upload.Pict001 ?? "", out var _);
                    return new AppCUDOutputModel { Data = bill.Master.K1mf100, Message = "刪除成功" };
                }
            });
        }

        public override int Unconfirmed(BackOffice office, string storeId)
        {
            var book = Book(office);
            lock (book)
                return book.Bills.Count(b => b.Store == storeId && b.Master.K1mf006 != true);
        }

        public BillBook<TMaster, TDetail> Book(BackOffice office) => (BillBook<TMaster, TDetail>)office.BillBooks.GetOrAdd(No, _ => NewBook(office));

        /// <summary>
        /// The form's bills when the server starts: those data.json's to-dos name, with their lines,
        /// submitted when the to-do's bill state is past open; a form adds the bills of its own that
        /// come with data.json.
        /// </summary>
        protected virtual BillBook<TMaster, TDetail> NewBook(BackOffice office)
        {
            var book = new BillBook<TMaster, TDetail>();
            foreach (var todo in office.Todos.Where(t => t.BillId == BillId))
            {
                var (master, detail) = Seed(office, book, todo.DeptId, todo.BillCode, todo.BillDate.Value, todo.Lines, todo.BillGuid);
                if (todo.BillState > Open)
                    Confirm(new ApiCall { Office = office }, master, detail);
            }
            return book;
        }

        /// <summary>
        /// Adds an open bill that comes with data.json to the book: of the store, numbered no (the
        /// next number when null), dated date, its lines made of lines (product → quantity).
        /// </summary>
        public (TMaster Master, List<TDetail> Detail) Seed(BackOffice office, BillBook<TMaster, TDetail> book, string storeId, string no, DateTime date, Dictionary<string, decimal> lines, Guid? guid = null)
        {
            var store = office.FindStore(storeId);
            var master = new TMaster
            {
                K1mf000 = BillId, K1mf001 = store.Id, K1mf011 = store.Name, K1mf100 = no ?? NextNumber(book, store.Id, date),
                K1mf003 = date, K1mf800 = guid ?? Guid.NewGuid(), K1mf997 = date, K1mf006 = false,
            };
            SetState(master, Open);
            var detail = SeedLines(new ApiCall { Office = office }, master, lines);
            master.K1mf303 = office.Precision.Lpdt036Round(detail.Sum(GetQuantity));
            master.K1mf302 = office.Precision.Lpdt044Round(detail.Sum(l => l.K1dt202));
            book.Bills.Add((store.Id, master, detail));
            return (master, detail);
        }

        /// <summary>The lines of a bill that comes with data.json: each product's catalogue values and its quantity, priced.</summary>
        protected virtual List<TDetail> SeedLines(ApiCall c, TMaster master, Dictionary<string, decimal> lines) => lines.Select(l =>
        {
            var line = new TDetail { K1dt001 = l.Key };
            SetQuantity(line, l.Value);
            SetLine(c, line, c.Office.FindProduct(l.Key), master);
            line.K1dt202 = c.Office.Precision.Lpdt043Round(line.K1dt201 * PricedQuantity(line));
            line.K1dt700 = master.K1mf800;
            line.K1dt800 = Guid.NewGuid();
            return line;
        }).ToList();

        TResource Resource(ApiCall c)
        {
            var fileCenter = c.BaseUrl + "FileCenter/";
            var resource = new TResource
            {
                Title = c.Office.Menus.SelectMany(g => g.Bills).FirstOrDefault(m => m.No == No)?.Title,
                OnePageCategories = new List<OnePageCategory>
                {
                    new OnePageCategory("全部", CategoryAll),
                    new OnePageCategory("待提交", CategoryUnconfirmed),
                    new OnePageCategory("已提交", CategoryConfirmed),
                },
                PrecisionSetting = c.Office.Precision,
                IsAttachable = true,
                CanConfirm = true,
                IsDisplayUnitPrice = true,
                Lanvivex2ProductImageUrlFormat = fileCenter + "ProductPicture/ExportMedium?k1dt001={0}&imge004={1}",
                Lanvivex2UploadImageUrlFormat = fileCenter + "TempFile/ExportImage?imageSize=200&systemFileName={0}",
                Lanvivex2UploadAttachmentUrlFormat = fileCenter + "StoreAttachment/ExportMedium?pict001={0}",
            };
            FillResource(resource, c);
            resource.VisiableFields ??= resource.Master.Concat(resource.Detail).Select(f => f.Field).ToList();
            return resource;
        }

        /// <summary>
        /// The store's bills, newest first, filtered by category, by bill date from k1mf003Start
        /// and by number between k1mf100Start and k1mf100End; paged by page and perPage (default 50).
        /// </summary>
        ResponsePagination<TOnePage> OnePage(ApiCall c)
        {
            var category = c.Body.GetValue("category", StringComparison.OrdinalIgnoreCase)?.ToObject<int?>() ?? CategoryAll;
            var from = c.Body.GetValue("k1mf003Start", StringComparison.OrdinalIgnoreCase)?.ToObject<DateTime?>();
            var start = c.Str("k1mf100Start");
            var end = c.Str("k1mf100End");
            var page = Math.Max(1, c.Body.GetValue("page", StringComparison.OrdinalIgnoreCase)?.ToObject<int?>() ?? 1);
            var perPage = Math.Max(1, c.Body.GetValue("perPage", StringComparison.OrdinalIgnoreCase)?.ToObject<int?>() ?? 50);
            var book = Book(c.Office);
            List<TMaster> found;
            lock (book)
            {
                found = book.Bills.Where(b => b.Store == c.Session.Store.Id).Select(b => b.Master)
                    .Where(m => category == CategoryAll || (category == CategoryConfirmed) == (m.K1mf006 == true))
                    .Where(m => from == null || m.K1mf003 >= from.Value.Date)
                    .Where(m => string.IsNullOrEmpty(start) || string.CompareOrdinal(m.K1mf100, start) >= 0)
                    .Where(m => string.IsNullOrEmpty(end) || string.CompareOrdinal(m.K1mf100, end) <= 0)
                    .OrderByDescending(m => m.K1mf003).ThenByDescending(m => m.K1mf100).ToList();
            }
            return new ResponsePagination<TOnePage>
            {
                Page = page,
                PerPage = perPage,
                Total = found.Count,
                Data = found.Skip((page - 1) * perPage).Take(perPage).Select(m => OnePageItem(c, m)).ToList(),
            };
        }

        /// <summary>A bill's row in the one-page list.</summary>
        protected virtual TOnePage OnePageItem(ApiCall c, TMaster master) => Convert<TOnePage>(master);

        /// <summary>A new bill: the catalogue under a new header.</summary>
        protected virtual TOutput New(ApiCall c) => Catalogue(c, NewMaster(c), new List<TDetail>());

        protected virtual TMaster NewMaster(ApiCall c)
        {
            var master = new TMaster
            {
                K1mf000 = BillId,
                K1mf001 = c.Session.Store.Id,
                K1mf011 = c.Session.Store.Name,
                K1mf003 = DateTime.Today,
                K1mf800 = Guid.NewGuid(),
                K1mf006 = false,
            };
            SetState(master, Open);
            return master;
        }

        /// <summary>
        /// A bill to fill in: one line per catalogue product, grouped by category, carrying the
        /// quantities, reasons and notes of the bill's kept lines; only those are linked to the
        /// bill (K1dt700 = K1mf800).
        /// </summary>
        protected virtual TOutput Catalogue(ApiCall c, TMaster master, List<TDetail> kept)
        {
            var lines = Products(c, master, kept).Select(p =>
            {
                var line = kept.FirstOrDefault(k => k.K1dt001 == p.No);
                line = line == null ? NewLine(c, p, master) : Clone(line);
                SetLine(c, line, p, master);
                return line;
            }).ToList();
            return new TOutput
            {
                Master = master,
                Detail = lines,
                GroupTitles = lines.Select(l => l.GroupValue).Distinct().Select(g => new TextValueModel(g, g)).ToList(),
            };
        }

        /// <summary>The products a bill to fill in lists: the catalogue.</summary>
        protected virtual IEnumerable<Product> Products(ApiCall c, TMaster master, List<TDetail> kept) => c.Office.Products;

        TDetail NewLine(ApiCall c, Product p, TMaster master)
        {
            var line = new TDetail { K1dt001 = p.No };
            SetQuantity(line, 0);
            line.K1dt202 = 0;
            return line;
        }

        /// <summary>The catalogue's values of the line's product: name, category, unit, price and picture.</summary>
        protected virtual void SetLine(ApiCall c, TDetail line, Product p, TMaster master)
        {
            line.K1dt002 = p.Name;
            line.K1dt003 = p.No;
            line.K1dt004 = c.Office.Categories.Find(x => x.No == p.Category)?.Name ?? p.Category;
            line.K1dt005 = c.Office.Units.Find(x => x.No == p.Unit)?.Name;
            line.K1dt005d = p.Unit;
            line.K1dt201 = c.Office.Precision.Lpdt042Round(p.Price);
            line.Imge004 = string.IsNullOrEmpty(p.Picture) ? null : p.PictureVersion;
        }

        /// <summary>
        /// Checks the bill: a header, and at least one line in the bill (InBill); each such line of a
        /// known product, its quantity within the quantity precision and not above its upper limit
        /// (K1dt103) when it has one, and its reason (K1dt501) a known one when given. Amounts are
        /// worked out here: K1dt202 = K1dt201 × quantity by Lpdt043; the bill's quantity K1mf303
        /// and amount K1mf302 (by Lpdt044) are their sums.
        /// </summary>
        protected virtual TOutput Validate(ApiCall c, TInput input)
        {
            var precision = c.Office.Precision;
            var master = input.Master ?? throw new ApiError("沒有單據表頭！");
            master.K1mf800 = input.K1mf800 ?? master.K1mf800 ?? Guid.NewGuid();
            var lines = (input.Detail ?? new List<TDetail>()).Where(InBill).ToList();
            if (lines.Count == 0)
                throw new ApiError("請至少輸入一項商品的數量！");
            if (lines.Select(l => l.K1dt001).Distinct().Count() != lines.Count)
                throw new ApiError("商品重複！");
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i];
                var row = i + 1;
                var product = c.Office.FindProduct(line.K1dt001) ?? throw new ApiError($"第{row}項：查無商品 {line.K1dt001}！");
                var quantity = GetQuantity(line).Value;
                if (precision.Lpdt036Round(quantity) != quantity)
                    throw new ApiError($"第{row}項 {product.Name}：數量最多 {precision.Lpdt036} 位小數！");
                if (line.K1dt103 > 0 && quantity > line.K1dt103)
                    throw new ApiError($"第{row}項 {product.Name}：數量超過上限 {line.K1dt103}！");
                if (!string.IsNullOrEmpty(line.K1dt501))
                {
                    var reason = c.Office.Reasons.Find(r => r.No == line.K1dt501) ?? throw new ApiError($"第{row}項 {product.Name}：查無原因 {line.K1dt501}！");
                    line.K1dt502 = reason.Name;
                }
                CheckLine(line, row, c);
                SetLine(c, line, product, master);
                line.K1dt202 = precision.Lpdt043Round(line.K1dt201 * PricedQuantity(line));
                line.K1dt700 = master.K1mf800;
            }
            master.K1mf303 = precision.Lpdt036Round(lines.Sum(l => GetQuantity(l)));
            master.K1mf302 = precision.Lpdt044Round(lines.Sum(l => l.K1dt202));
            return new TOutput { Master = master, Detail = lines };
        }

        /// <summary>
        /// Stores the checked bill: a new one gets its number (or, sent again with the same token
        /// K1mf800, updates the bill it made); an existing one must carry the token it was read
        /// with and not be received yet. Newly uploaded pictures become the bill's attachments.
        /// </summary>
        AppCUDOutputModel Save(ApiCall c, bool isNew, bool confirm)
        {
            var input = c.Read<TInput>();
            var checkedBill = Validate(c, input);
            var master = checkedBill.Master;
            var refusal = CheckSave(c, master);
            if (refusal != null)
                return refusal;
            var book = Book(c.Office);
            lock (book)
            {
                var store = c.Session.Store.Id;
                var old = isNew
                    ? book.Bills.FirstOrDefault(b => b.Store == store && b.Master.K1mf800 == master.K1mf800)
                    : Find(c, input.K1mf100);
                if (!isNew && old.Master.K1mf800 != master.K1mf800)
                    throw new ApiError("單據已被他人修改，請重新開啟！");
                if (old.Master != null && old.Master.K1mf007.HasValue)
                    throw new ApiError("單據已收單，不可修改！");
                if (old.Master != null && old.Master.K1mf006 == true && confirm)
                    throw new ApiError("單據已提交！");

                master.K1mf000 = BillId;
                master.K1mf001 = store;
                master.K1mf011 = c.Session.Store.Name;
                master.K1mf003 = (master.K1mf003 ?? DateTime.Today).Date;
                master.K1mf999 = DateTime.Now;
                master.EditorId = c.Session.User.Account;
                master.EditAt = master.K1mf999;
                if (old.Master == null)
                {
                    master.K1mf100 = NextNumber(book, store, master.K1mf003.Value);
                    master.K1mf997 = master.K1mf999;
                    master.CreatorId = c.Session.User.Account;
                    master.K1mf006 = false;
                    SetState(master, Open);
                }
                else
                {
                    master.K1mf100 = old.Master.K1mf100;
                    master.K1mf997 = old.Master.K1mf997;
                    master.CreatorId = old.Master.CreatorId;
                    master.K1mf006 = old.Master.K1mf006;
                    master.K1mf600 = old.Master.K1mf600;
                    master.BillState = old.Master.BillState;
                    master.BillStateName = old.Master.BillStateName;
                    master.BillStateShortName = old.Master.BillStateShortName;
                    book.Bills.Remove(old);
                }
                master.Upload1s = KeepUploads(c, master, old.Master?.Upload1s);
                if (confirm)
                    Confirm(c, master, checkedBill.Detail);
                foreach (var line in checkedBill.Detail)
                {
                    line.K1dt700 = master.K1mf800;
                    line.K1dt800 = Guid.NewGuid();
                }
                book.Bills.Add((store, master, checkedBill.Detail));
                Saved(c, master, checkedBill.Detail);
                Saved(c, input, checkedBill);
                return new AppCUDOutputModel { Data = master.K1mf100, Message = "儲存成功" };
            }
        }

        /// <summary>What a form keeps of a bill besides its header and lines, once stored.</summary>
        protected virtual void Saved(ApiCall c, TInput input, TOutput bill) { }

        /// <summary>
        /// The attachments the bill keeps: those it had and still lists, and newly uploaded ones,
        /// moved from the file center's uploads to the store attachments with a Pict001 of their own.
        /// </summary>
        List<BillUploadImageModel> KeepUploads(ApiCall c, TMaster master, List<BillUploadImageModel> before)
        {
            var kept = new List<BillUploadImageModel>();
            foreach (var upload in master.Upload1s ?? new List<BillUploadImageModel>())
            {
                if (upload.IsNewFile == true)
                {
                    if (!c.Office.TempFiles.TryRemove(upload.SystemFileName ?? "", out var file))
                        throw new ApiError("上傳的圖片已失效，請重新上傳！");
                    var pict001 = Guid.NewGuid().ToString("N");
                    c.Office.Attachments[pict001] = file;
                    kept.Add(new BillUploadImageModel { Pict001 = pict001, Pict700 = master.K1mf800, Pict997 = DateTime.Now, FileName = file.FileName, Ext = file.Ext, SystemFileName = pict001, Size = file.Bytes.Length, IsNewFile = false });
                }
                else if (before != null && before.Any(b => b.Pict001 == upload.Pict001))
                {
                    kept.Add(before.First(b => b.Pict001 == upload.Pict001));
                }
            }
            foreach (var gone in (before ?? new List<BillUploadImageModel>()).Where(b => kept.All(k => k.Pict001 != b.Pict001)))
                c.Office.Attachments.TryRemove(gone.Pict001 ?? "", out var _);
            return kept;
        }

        protected static string NextNumber(BillBook<TMaster, TDetail> book, string store, DateTime date)
        {
            var prefix = store + date.ToString("yyMMdd");
            var last = book.Bills.Select(b => b.Master.K1mf100).Where(n => n != null && n.StartsWith(prefix))
                .Select(n => int.TryParse(n.Substring(prefix.Length), out var seq) ? seq : 0).DefaultIfEmpty(0).Max();
            return prefix + (last + 1).ToString("000");
        }

        protected virtual void Confirm(ApiCall c, TMaster master, List<TDetail> detail)
        {
            if (master.K1mf006 == true)
                throw new ApiError("單據已提交！");
            master.K1mf006 = true;
            master.K1mf600 = DateTime.Now;
            SetState(master, Confirmed);
        }

        /// <summary>A form's approval of a submitted bill: by default it is received.</summary>
        protected virtual void Approve(ApiCall c, TMaster master, List<TDetail> detail)
        {
            if (!master.K1mf007.HasValue)
                SetState(master, Received);
        }

        /// <summary>
        /// Names the resource's fields from lists like "K1mf003 日期, K1mf010 備註": all of them show;
        /// editable and required list field ids. What shows is set after FillResource.
        /// </summary>
        protected static void SetFields(TResource resource, string master, string detail, string editable, string required)
        {
            List<string> Ids(string list) => list.Split(',').Select(f => f.Trim()).ToList();
            resource.Master = Fields(master);
            resource.Detail = Fields(detail);
            resource.EditableFields = Ids(editable);
            resource.RequiredFields = Ids(required);
        }


        protected static void SetState(TMaster master, int state)
        {
            master.BillState = state;
            master.BillStateName = state == Open ? "開立中" : state == Confirmed ? "已提交" : state == Audit ? "待稽核" : "已收單";
            master.BillStateShortName = master.BillStateName;
            if (state == Received)
                master.K1mf007 = DateTime.Now;
        }

        protected (string Store, TMaster Master, List<TDetail> Detail) Find(ApiCall c, string k1mf100)
        {
            var book = Book(c.Office);
            lock (book)
            {
                var bill = book.Bills.FirstOrDefault(b => b.Store == c.Session.Store.Id && b.Master.K1mf100 == k1mf100?.Trim());
                if (bill.Master == null)
                    throw new ApiError($"查無單據 {k1mf100}！");
                return bill;
            }
        }

        /// <summary>The bill as kept: its header and the lines with a quantity.</summary>
        TOutput Output((string Store, TMaster Master, List<TDetail> Detail) bill)
        {
            return new TOutput { Master = Clone(bill.Master), Detail = bill.Detail.Select(Clone).ToList() };
        }

        static T Clone<T>(T value) => Convert<T>(value);

        /// <summary>A copy of value as T, through JSON, so that replies never share what is kept.</summary>
        protected static T Convert<T>(object value)
        {
            var serializer = JsonSerializer.Create(JsonSettingBase.GetSerializerSettings());
            return JObject.FromObject(value, serializer).ToObject<T>(serializer);
        }
    }
}
