using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using Lanvivex.Server;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Xunit;

namespace Lanvivex.Tests
{
    public class Bill3003Tests : BillJobTest
    {
        /// <summary>全盤 counts every line; the croissant is counted in boxes, packs and pieces, which make its quantity.</summary>
        [Fact]
        public void StockCountCountsAllAndTakesUnitCounts()
        {
            NewBill("門市盤點");
            Phone.Tap("全盤");
            TapAfter("可頌", "icon_jia_gree.png");          // 1 盒 = 12 個
            TypeQuantity("可頌", "2", 1);                     // 2 包 = 12 個
            var cart = TapAfter("可頌", "icon_jia_gree.png", 2); // 1 個
            Assert.Contains("(label) P002\n    (label) 25.0\n    (label) 個", cart);
            Assert.Contains("合計：NT875", cart);

            Tap("下單");
            var list = Tap("保存");
            Assert.Contains("S001", list);
            Assert.Contains("開立中", list);
            var bill = Bills("WBP3003").Single();
            Assert.Equal(5, bill.Detail.Count);
            var croissant = bill.Detail.Single(l => l.K1dt001 == "P002");
            Assert.Equal((25m, 1m, 2m, 1m, "盒"), (croissant.K1dt101.Value, croissant.K1dt011n.Value, croissant.K1dt012n.Value, croissant.K1dt013n.Value, croissant.K1dt011));
        }

        /// <summary>The server takes a line counted in units only when its quantity is what the units make.</summary>
        [Fact]
        public async System.Threading.Tasks.Task ServerRefusesAQuantityTheUnitCountsDoNotMake()
        {
            var session = new Session { Token = Guid.NewGuid(), User = Office.Users[0], Store = Office.Stores[0] };
            Office.Sessions[session.Token] = session;
            async System.Threading.Tasks.Task<JsonResponseModel> Validate(decimal quantity)
            {
                var line = new Wbik1dt { K1dt001 = "P002", K1dt002 = "可頌", K1dt401 = true, K1dt011n = 1, K1dt013n = 2, K1dt101 = quantity };
                var body = new { master = new Wbik1mf { K1mf003 = DateTime.Today }, detail = new[] { line } }.ToJsonNet();
                var request = new HttpRequestMessage(HttpMethod.Post, Server.Address() + "App2/Wbp3003/ValidateCart") { Content = new StringContent(body, Encoding.UTF8, "application/json") };
                request.Headers.Add("apptoken", session.Token.ToString());
                request.Headers.Add("appversion", Office.MinAppVersion);
                var reply = await new HttpClient().SendAsync(request);
                return Newtonsoft.Json.JsonConvert.DeserializeObject<JsonResponseModel>(await reply.Content.ReadAsStringAsync());
            }
            Assert.Equal("200", (await Validate(14)).Status);
            Assert.Contains("數量與單位數量不符", (await Validate(13)).Errors.Single());
        }
    }
}
