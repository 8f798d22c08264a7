using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Lanvivex.Server;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;

namespace Lanvivex.Tests
{
    /// <summary>A bill form's job: opened from its tile, worked through its pages by tapping what they show.</summary>
    public abstract class BillJobTest : JobTest
    {
        /// <summary>The bills the server holds for the form with menu No no.</summary>
        protected List<(string Store, Wbik1mf Master, List<Wbik1dt> Detail)> Book(string no) =>
            ((BillBook<Wbik1mf, Wbik1dt>)Office.BillBooks.GetOrAdd(no, _ => new BillBook<Wbik1mf, Wbik1dt>())).Bills;

        /// <summary>Logs in, opens the tile and starts a new bill: the cart.</summary>
        protected string NewBill(string tile)
        {
            LogIn();
            Tap(tile);
            return Tap("icon_new.png");
        }

        /// <summary>A call to the server as the app makes it, as user A001 of store S001.</summary>
        protected async Task<JsonResponseModel> Post(string url, object body)
        {
            using var http = new HttpClient { BaseAddress = new Uri(Server.Address()) };
            async Task<JsonResponseModel> Send(string to, object content, string token)
            {
                var request = new HttpRequestMessage(HttpMethod.Post, to) { Content = new StringContent(content.ToJsonNet(), Encoding.UTF8, "application/json") };
                request.Headers.Add("apptoken", token);
                request.Headers.Add("appversion", Office.MinAppVersion);
                return JsonConvert.DeserializeObject<JsonResponseModel>(await (await http.SendAsync(request)).Content.ReadAsStringAsync());
            }
            var login = await Send("App/Login/StoreLogin", new { custNo = "C001", account = "A001", password = "1234", dept001 = "S001" }, "");
            return await Send(url, body, JObject.FromObject(login.Data).ToObject<LoginResultModel>().Token.ToString());
        }

        protected static BillInputModel Bill(params Wbik1dt[] lines) => new BillInputModel { Master = new Wbik1mf { K1mf003 = DateTime.Today }, Detail = lines.ToList() };
    }
}
