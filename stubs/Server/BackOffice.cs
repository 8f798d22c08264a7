// Stand-in back-office server: its data, loaded from data.json at each start and kept in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Winton.Apos.Service.Pcl.Function;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001;

namespace Lanvivex.Server
{
    public class BackOffice
    {
        public Customer Customer { get; set; }
        public List<Store> Stores { get; set; }
        public List<User> Users { get; set; }
        public List<WebPosLanvivexAppMenuModel> Menus { get; set; }
        public List<Product> Products { get; set; }
        public List<Named> Categories { get; set; }
        public List<Named> Suppliers { get; set; }
        public List<Named> Reasons { get; set; }
        public List<Named> Units { get; set; }
        /// <summary>A product's units for counting in, large to small, each with its size in the product's own unit.</summary>
        public List<WpoBmsgPoco> News { get; set; }
        public List<Todo> Todos { get; set; }
        public string MinAppVersion { get; set; }
        public string WebVersion { get; set; }
        public string Culture { get; set; }
        /// <summary>Decimal places of quantities (Lpdt036), unit prices (Lpdt042), line amounts (Lpdt043) and bill totals (Lpdt044).</summary>
        public PrecisionService Precision { get; set; }
        /// <summary>Units of products with their factor to the count unit; a product's other unit is the one it is bought and priced in.</summary>
        public List<Wbiitut> ProductUnits { get; set; }
        /// <summary>Store → product → quantity bought (in the product's buying unit) not yet received; goods receipts (3004) use it up.</summary>
        public Dictionary<string, Dictionary<string, decimal>> Purchases { get; set; }
        /// <summary>Deliveries to stores for them to receive (3008).</summary>
        public List<Receipt> Receipts { get; set; }
        /// <summary>The store order's own data: promotions, price tiers, picking objects, sales history and stock.</summary>
        public Wbp3001Data Wbp3001 { get; set; }

        /// <summary>The bills of each form, by menu No; kept in memory.</summary>
        [JsonIgnore]
        public ConcurrentDictionary<string, object> BillBooks { get; } = new ConcurrentDictionary<string, object>();

        /// <summary>Pictures uploaded to the file center, by system file name, until a bill keeps them.</summary>
        [JsonIgnore]
        public ConcurrentDictionary<string, StoredFile> TempFiles { get; } = new ConcurrentDictionary<string, StoredFile>();

        /// <summary>Pictures kept with bills (store attachments), by Pict001.</summary>
        [JsonIgnore]
        public ConcurrentDictionary<string, StoredFile> Attachments { get; } = new ConcurrentDictionary<string, StoredFile>();

        /// <summary>Logged-in sessions by token; dropped at logout.</summary>
        [JsonIgnore]
        public ConcurrentDictionary<Guid, Session> Sessions { get; } = new ConcurrentDictionary<Guid, Session>();

        /// <summary>The folder of the server assembly, where data.json, logo.png and the log folder are.</summary>
        public static string Folder => Path.GetDirectoryName(typeof(BackOffice).Assembly.Location);

        public static BackOffice Load()
        {
            return JsonConvert.DeserializeObject<BackOffice>(File.ReadAllText(Path.Combine(Folder, "data.json")));
        }

        public Store FindStore(string id) => Stores.Find(c => string.Equals(c.Id, id?.Trim(), StringComparison.OrdinalIgnoreCase));

        public Product FindProduct(string no) => Products.Find(c => string.Equals(c.No, no?.Trim(), StringComparison.OrdinalIgnoreCase));

        public User FindUser(string account) => Users.Find(c => string.Equals(c.Account, account?.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Compares dot-separated versions part by part, numerically where both parts are numbers:
        /// "18.30SP3.181001.1" is below "18.30SP3.181130.7". A missing version is below any.
        /// </summary>
        public bool IsBelowMinVersion(string version)
        {
            if (string.IsNullOrWhiteSpace(MinAppVersion)) return false;
            if (string.IsNullOrWhiteSpace(version)) return true;
            var a = version.Trim().Split('.');
            var b = MinAppVersion.Split('.');
            for (int i = 0; i < Math.Max(a.Length, b.Length); i++)
            {
                var x = i < a.Length ? a[i] : "0";
                var y = i < b.Length ? b[i] : "0";
                int c = long.TryParse(x, out var nx) && long.TryParse(y, out var ny) ? nx.CompareTo(ny) : string.CompareOrdinal(x, y);
                if (c != 0) return c < 0;
            }
            return false;
        }
    }

    public class Customer
    {
        public string No { get; set; }
        public string Name { get; set; }
        public string CompId { get; set; }
        public string BrandName { get; set; }
        /// <summary>The login screen shows the customer row, and login and LoginStores check the number.</summary>
        public bool IsDisplayCustId { get; set; }
        /// <summary>The login screen may pick the store from a list.</summary>
        public bool IsStorePickUpable { get; set; }
        public bool IsEnableLogo { get; set; }
        public string LogoText { get; set; }
    }

    public class Store
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class User
    {
        public string Account { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        /// <summary>The stores the user may log in to; an area-store user may switch among them.</summary>
        public List<string> Stores { get; set; }
        public bool IsAreaStore { get; set; }
        public bool IsPasswordChangable { get; set; }
    }

    public class Product
    {
        public string No { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string Supplier { get; set; }
        public string Unit { get; set; }
        public decimal Price { get; set; }
        /// <summary>Order quantities go in multiples of this.</summary>
        public decimal Step { get; set; }
        /// <summary>The product's picture, a file in the pictures folder; none when empty.</summary>
        public string Picture { get; set; }
        /// <summary>The picture's version (Imge004), sent with the product so the app fetches a changed picture anew.</summary>
        public int? PictureVersion { get; set; }
        /// <summary>The unit a purchase is priced in (K1dt011d), when not the product's own unit.</summary>
        public string PriceUnit { get; set; }
        /// <summary>How many price units one of the product's units holds, e.g. 25 kg a bag.</summary>
        public decimal? PriceUnitFactor { get; set; }
    }

    /// <summary>A to-do, dated DaysAgo; the bill it names comes with data.json, with Lines (product → quantity), a transfer-in's sent from the store From.</summary>
    public class Todo : Wbp2001Todo
    {
        public int DaysAgo { set => BillDate = DateTime.Today.AddDays(-value); }
        public Dictionary<string, decimal> Lines { get; set; }
        public string From { get; set; }
    }

    /// <summary>A picture kept by the file center.</summary>
    public record StoredFile(byte[] Bytes, string FileName, string Ext);

    /// <summary>A delivery to a store: its number, sent DaysAgo, its courier (Kuaidi100 code and tracking number) and product → quantity.</summary>
    public class Receipt
    {
        public string No { get; set; }
        public string Store { get; set; }
        public int DaysAgo { get; set; }
        public string Courier { get; set; }
        public string TrackingNo { get; set; }
        public Dictionary<string, decimal> Lines { get; set; }
    }

    public class Named
    {
        public string No { get; set; }
        public string Name { get; set; }
    }

    public class Session
    {
        public Guid Token { get; set; }
        public User User { get; set; }
        public Store Store { get; set; }
    }
}
