// Stand-in back-office server: the plumbing every app call goes through (version floor, token, reply envelope).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl;

namespace Lanvivex.Server
{
    /// <summary>One app call: its JSON body (camelCase, read without regard to case) and its session.</summary>
    public class ApiCall
    {
        public HttpContext Http { get; set; }
        public BackOffice Office { get; set; }
        public JObject Body { get; set; }
        /// <summary>The session of the apptoken header; null on an open call made without one.</summary>
        public Session Session { get; set; }

        public string Str(string name) => Body.GetValue(name, StringComparison.OrdinalIgnoreCase)?.ToString();

        public T Read<T>() => Body.ToObject<T>(JsonSerializer.Create(JsonSettingBase.GetSerializerSettings()));

        /// <summary>This server's own address as the app reached it, e.g. "http://127.0.0.1:5080/".</summary>
        public string BaseUrl => $"{Http.Request.Scheme}://{Http.Request.Host}{Http.Request.PathBase}/";
    }

    /// <summary>A refusal shown to the user: the reply carries the message in Errors.</summary>
    public class ApiError : Exception
    {
        public ApiError(string message) : base(message) { }
    }

    public static class Api
    {
        public const string SessionExpired = "操作逾時或沒有登入！";
        public const string NeedUpgrade = "有新版本APP，請進行更新";
        public const string UpgradeFile = "FileCenter/AppUpgrade/nbwapp2.apk";

        /// <summary>
        /// Maps a POST app call. Every call must carry an appversion not below data.json's minimum;
        /// all but the open ones (those made before login) must carry a known apptoken. Both
        /// refusals are Status "426" with a TokenLoginResult.
        /// </summary>
        public static void MapApi(this IEndpointRouteBuilder app, string route, Func<ApiCall, object> handler, bool open = false)
        {
            app.MapPost(route, async ctx =>
            {
                var call = new ApiCall { Http = ctx, Office = ctx.RequestServices.GetRequiredService<BackOffice>(), Body = new JObject() };
                try
                {
                    if (ctx.Request.ContentType?.Contains("json") == true)
                    {
                        var text = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
                        if (!string.IsNullOrWhiteSpace(text)) call.Body = JObject.Parse(text);
                    }
                    if (call.Office.IsBelowMinVersion(ctx.Request.Headers["appversion"]))
                    {
                        await Write(ctx, "426", new TokenLoginResult { Status = TokenLoginResult.ResponseStatus.AppNeedUpgrade, Message = NeedUpgrade, AppUrl = call.BaseUrl + UpgradeFile });
                        return;
                    }
                    string token = ctx.Request.Headers["apptoken"];
                    if (Guid.TryParse(token, out var guid) && call.Office.Sessions.TryGetValue(guid, out var session))
                    {
                        call.Session = session;
                    }
                    else if (!open)
                    {
                        var status = string.IsNullOrWhiteSpace(token) ? TokenLoginResult.ResponseStatus.NoToken : TokenLoginResult.ResponseStatus.Expired;
                        await Write(ctx, "426", new TokenLoginResult { Status = status, Message = SessionExpired });
                        return;
                    }
                    await Write(ctx, "200", handler(call));
                }
                catch (ApiError ex)
                {
                    await Write(ctx, "400", null, ex.Message);
                }
                catch (Exception ex)
                {
                    await Write(ctx, "500", null, ex.Message);
                }
            });
        }

        static async Task Write(HttpContext ctx, string status, object data, string error = null)
        {
            var text = status == "200"
                ? data.ToJsonNetResponse()
                : new JsonResponseModel { Data = data, Errors = error == null ? null : new List<string> { error }, Status = status }.ToJsonNet();
            ctx.Response.StatusCode = int.Parse(status);
            ctx.Response.ContentType = "application/json; charset=utf-8";
            await ctx.Response.WriteAsync(text);
        }
    }
}
