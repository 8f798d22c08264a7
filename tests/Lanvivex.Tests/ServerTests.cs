using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Lanvivex.Server;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>The stand-in back office's login, token and version rules, called the way the app calls it.</summary>
    public class ServerTests : IAsyncLifetime
    {
        const string AppVersion = "18.30SP3.181130.7";
        WebApplication server;
        HttpClient client;

        public async Task InitializeAsync()
        {
            server = await ServerHost.StartAsync();
            client = new HttpClient(new HttpClientHandler { UseCookies = false }) { BaseAddress = new Uri(server.Address()) };
        }

        public async Task DisposeAsync()
        {
            client.Dispose();
            await server.DisposeAsync();
        }

        // As LanvivexBaseContentPage and RemoteHttp send: identity headers, cookies, camelCase JSON.
        async Task<(JsonResponseModel reply, HttpResponseMessage response)> Post(string url, object param, string token = "", string version = AppVersion, string cookie = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, url) { Content = new StringContent(param.ToJsonNet(), Encoding.UTF8, "application/json") };
            request.Headers.Add("apptoken", token);
            request.Headers.Add("appversion", version);
            request.Headers.Add("appplatform", "android");
            request.Headers.Add("appcustid", "C001");
            if (cookie != null) request.Headers.Add("Cookie", cookie);
            var response = await client.SendAsync(request);
            return (JsonConvert.DeserializeObject<JsonResponseModel>(await response.Content.ReadAsStringAsync()), response);
        }

        async Task<(string token, string cookie)> Login(string account, string password)
        {
            var (reply, response) = await Post("App/Login/StoreLogin", new { custNo = "C001", account, password, dept001 = "S001" });
            Assert.Equal("200", reply.Status);
            var token = JObject.FromObject(reply.Data).ToObject<LoginResultModel>().Token.ToString();
            return (token, string.Join("; ", response.Headers.GetValues("Set-Cookie")).Split(';')[0]);
        }

        static TokenLoginResult TokenResult(JsonResponseModel reply) => JsonConvert.DeserializeObject<TokenLoginResult>(reply.Data.ToString());

        [Fact]
        public async Task LoginChecksThePassword()
        {
            var (refused, _) = await Post("App/Login/StoreLogin", new { custNo = "C001", account = "A001", password = "wrong", dept001 = "S001" });
            Assert.Equal(new[] { "登入失敗，使用者代號或使用者密碼不正確" }, refused.Errors);

            var (token, _) = await Login("A001", "1234");
            Assert.True(Guid.TryParse(token, out _));
            var (reply, _) = await Post("App/Setting/GetUnconfirmedQuality", new { dept = "S001" }, token);
            Assert.Equal("200", reply.Status);
        }

        [Fact]
        public async Task UnknownOrLoggedOutTokenIsRefusedAsExpired()
        {
            var (unknown, _) = await Post("App2/Wbp2001/OnePage", new { }, Guid.NewGuid().ToString());
            Assert.Equal("426", unknown.Status);
            Assert.Equal(TokenLoginResult.ResponseStatus.Expired, TokenResult(unknown).Status);

            // The app clears its apptoken before posting logout; the login cookie names the session.
            var (token, cookie) = await Login("A001", "1234");
            Assert.Equal("200", (await Post("App2/Wbp2001/OnePage", new { }, token)).reply.Status);
            Assert.Equal("200", (await Post("App/Login/Logout", new { }, "", cookie: cookie)).reply.Status);
            var (after, _) = await Post("App2/Wbp2001/OnePage", new { }, token);
            Assert.Equal("426", after.Status);
            Assert.Equal(Api.SessionExpired, TokenResult(after).Message);
        }

        [Fact]
        public async Task OldAppVersionIsAskedToUpgrade()
        {
            var (reply, _) = await Post("App/System/CheckHostStatus", new { }, version: "18.30SP3.181001.1");
            Assert.Equal("426", reply.Status);
            var result = TokenResult(reply);
            Assert.Equal(TokenLoginResult.ResponseStatus.AppNeedUpgrade, result.Status);
            Assert.True((await client.GetByteArrayAsync(result.AppUrl)).Length > 0);
            Assert.Equal("200", (await Post("App/System/CheckHostStatus", new { })).reply.Status);
        }

        [Fact]
        public async Task UpdatePasswordChecksTheOldPassword()
        {
            var (token, _) = await Login("A001", "1234");
            var (refused, _) = await Post("App/Setting/UpdatePassword", new { account = "A001", oldpwd = "nope", newpwd = "9999", dept = "S001" }, token);
            Assert.Equal(new[] { "您輸入的密碼有誤，請重新輸入！" }, refused.Errors);

            var (changed, _) = await Post("App/Setting/UpdatePassword", new { account = "A001", oldpwd = "1234", newpwd = "9999", dept = "S001" }, token);
            Assert.True(JObject.FromObject(changed.Data).Value<bool>("success"));
            Assert.NotNull((await Post("App/Login/StoreLogin", new { custNo = "C001", account = "A001", password = "1234", dept001 = "S001" })).reply.Errors);
            await Login("A001", "9999");
        }
    }
}
