// Stand-in back-office server: builds the web app, and starts/stops it in-process for the tests.
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Lanvivex.Server
{
    public static class ServerHost
    {
        /// <summary>The server with fresh data from data.json; args as on the command line (--urls ...).</summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddSingleton(BackOffice.Load());
            var app = builder.Build();
            AccountRoutes.Map(app);
            Wbp2001Routes.Map(app);
            FileCenterRoutes.Map(app);
            foreach (var form in BillFormApi.All) form.Map(app);
            return app;
        }

        /// <summary>
        /// Starts a server on url (port 0: a free port) and returns it; its address is Address(app).
        /// Stop it with StopAsync (or DisposeAsync).
        /// </summary>
        public static async Task<WebApplication> StartAsync(string url = "http://127.0.0.1:0")
        {
            var app = Build(new[] { "--urls", url, "--Logging:LogLevel:Default=Warning" });
            await app.StartAsync();
            return app;
        }

        /// <summary>The bound address with a closing slash, e.g. "http://127.0.0.1:5080/", as the app's Server setting takes it.</summary>
        public static string Address(this WebApplication app) => app.Urls.First().TrimEnd('/') + "/";
    }
}
