// Stand-in back-office server: host status, login, logout, store switch, password, versions, log and logo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Winton.Core;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.Model;

namespace Lanvivex.Server
{
    // Replies whose classes live only in the app (App.GarbeVel.Lanvivex), which the server can't
    // reference: records with the same property names as the app's CheckHostStatusModel,
    // LoginStoreModel, UpdatePassResultModel, GetWebVersionModel and GetUnconfirmedQualityResultModel.
    public record HostStatus(bool? IsDisplayCustId, string LoginUrl, string LogOutUrl, string SwitchStoreUrl, string Status, bool? IsStorePickUpable, List<TextValueModel> LoginStores);
    public record LoginStoreList(bool? IsStorePickUpable, List<TextValueModel> LoginStores);
    public record UpdatePassResult(bool Success);
    public record WebVersionResult(string WebVersion);
    public record UnconfirmedQualityResult(List<TextValueModel> UnconfirmedQuality);

    public static class AccountRoutes
    {
        public const string LoginUrl = "App/Login/StoreLogin";
        public const string LogOutUrl = "App/Login/Logout";
        public const string SwitchStoreUrl = "App/Login/SwitchStore";
        /// <summary>Set at login so that logout finds the token: the app clears its apptoken before posting logout.</summary>
        public const string TokenCookie = "lanvivex_token";

        public static void Map(IEndpointRouteBuilder app)
        {
            app.MapApi("App/System/CheckHostStatus", c => new HostStatus(c.Office.Customer.IsDisplayCustId, LoginUrl, LogOutUrl, SwitchStoreUrl, "OK",
                c.Office.Customer.IsStorePickUpable, c.Office.Customer.IsDisplayCustId ? null : StoreList(c.Office)), open: true);

            app.MapApi("App/WebPosAppLogin/LoginStores", c =>
            {
                CheckCustomer(c);
                return new LoginStoreList(c.Office.Customer.IsStorePickUpable, StoreList(c.Office));
            }, open: true);

            app.MapApi(LoginUrl, c =>
            {
                CheckCustomer(c);
                var store = c.Office.FindStore(c.Str("dept001")) ?? throw new ApiError("查無該門市代號！");
                var user = c.Office.FindUser(c.Str("account"));
                if (user == null || string.IsNullOrEmpty(c.Str("password")) || user.Password != c.Str("password"))
                    throw new ApiError("登入失敗，使用者代號或使用者密碼不正確");
                if (!user.Stores.Contains(store.Id))
                    throw new ApiError("無此門市權限，請重新選擇門市！");
                var session = new Session { Token = Guid.NewGuid(), User = user, Store = store };
                c.Office.Sessions[session.Token] = session;
                c.Http.Response.Cookies.Append(TokenCookie, session.Token.ToString());
                return LoginResult(c, session);
            }, open: true);

            app.MapApi(LogOutUrl, c =>
            {
                var token = c.Session?.Token.ToString() ?? c.Http.Request.Cookies[TokenCookie];
                if (Guid.TryParse(token, out var guid)) c.Office.Sessions.TryRemove(guid, out _);
                c.Http.Response.Cookies.Delete(TokenCookie);
                return null;
            }, open: true);

            app.MapApi(SwitchStoreUrl, c =>
            {
                var store = c.Office.FindStore(c.Str("switchStoreId"));
                if (store == null || !c.Session.User.IsAreaStore || !c.Session.User.Stores.Contains(store.Id))
                    throw new ApiError("無此門市權限，請重新選擇門市！");
                c.Session.Store = store;
                return LoginResult(c, c.Session);
            });

            app.MapApi("App/System/WebVersion", c => new WebVersionResult(c.Office.WebVersion), open: true);

            app.MapApi("App/System/Log", c =>
            {
                Directory.CreateDirectory(Path.Combine(BackOffice.Folder, "logs"));
                File.AppendAllText(Path.Combine(BackOffice.Folder, "logs", "app.log"), $"{DateTime.Now:s} {c.Str("data")}{Environment.NewLine}");
                return null;
            }, open: true);

            app.MapApi("App/Setting/GetUnconfirmedQuality", c => new UnconfirmedQualityResult(BillFormApi.All
                .Select(f => new TextValueModel(f.No, f.Unconfirmed(c.Office, c.Session.Store.Id).ToString())).ToList()));

            app.MapApi("App/Setting/GetDepts", c => new DeptsResultModel
            {
                Depts = c.Session.User.Stores.Select(c.Office.FindStore).Where(s => s != null)
                    .Select(s => new DeptModel { StoreId = s.Id, StoreName = s.Name, LoginDeptId = s.Id, IsAeraStore = c.Session.User.IsAreaStore }).ToList()
            });

            app.MapApi("App/Setting/UpdatePassword", c =>
            {
                var user = c.Session.User;
                if (!string.Equals(user.Account, c.Str("account")?.Trim(), StringComparison.OrdinalIgnoreCase))
                    throw new ApiError("查無此帳號，請重新輸入！");
                if (!user.IsPasswordChangable)
                    throw new ApiError("變更密碼失敗！");
                if (user.Password != c.Str("oldpwd"))
                    throw new ApiError("您輸入的密碼有誤，請重新輸入！");
                if (string.IsNullOrEmpty(c.Str("newpwd")))
                    throw new ApiError("沒有新密碼！");
                user.Password = c.Str("newpwd");
                return new UpdatePassResult(true);
            });

            app.MapMethods("FileCenter/LanvivexLogo/Export", new[] { "GET", "POST" },
                () => Results.File(Path.Combine(BackOffice.Folder, "logo.png"), "image/png"));

            // The stand-in upgrade package: a small file naming the version it upgrades to.
            app.MapMethods(Api.UpgradeFile, new[] { "GET", "POST" }, (HttpContext ctx) => Results.File(
                Encoding.UTF8.GetBytes($"Lanvivex store app {ctx.RequestServices.GetRequiredService<BackOffice>().MinAppVersion}\n"),
                "application/vnd.android.package-archive", "nbwapp2.apk"));
        }

        static List<TextValueModel> StoreList(BackOffice office) => office.Stores.Select(s => new TextValueModel(s.Name, s.Id)).ToList();

        /// <summary>Where the login screen shows the customer row, the number typed must be this server's customer.</summary>
        static void CheckCustomer(ApiCall c)
        {
            if (c.Office.Customer.IsDisplayCustId && !string.Equals(c.Office.Customer.No, c.Str("custNo")?.Trim(), StringComparison.OrdinalIgnoreCase))
                throw new ApiError("找不到此客戶");
        }

        static LoginResultModel LoginResult(ApiCall c, Session s)
        {
            var customer = c.Office.Customer;
            return new LoginResultModel
            {
                CompId = customer.CompId,
                User = new LoginUserModelPcl { UserId = s.User.Account, UserName = s.User.Name, CompId = customer.CompId, StoreId = s.Store.Id, StoreName = s.Store.Name, IsAeraStore = s.User.IsAreaStore },
                Token = s.Token,
                Menus = c.Office.Menus,
                FileCenterUrl = c.BaseUrl,
                Culture = c.Office.Culture,
                BrandName = customer.BrandName,
                IsPasswordChangable = s.User.IsPasswordChangable,
                IsStorePickUpable = customer.IsStorePickUpable,
                IsEnableLogo = customer.IsEnableLogo,
                LogoText = customer.LogoText,
                AreaStores = s.User.IsAreaStore
                    ? s.User.Stores.Select(c.Office.FindStore).Where(st => st != null).Select(st => new Wd2deptModel { Dept001 = st.Id, Dept002 = st.Name }).ToList()
                    : null,
            };
        }
    }
}
