using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Lanvivex.Server;
using Lanvivex.StandIn;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>A job as a user does it: the back office on a free port, the phone (its storage kept across restarts), the login screen.</summary>
    public abstract class JobTest : IAsyncLifetime
    {
        protected WebApplication Server;
        protected Phone Phone;
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "lanvivex-job-" + Guid.NewGuid().ToString("N"));

        protected BackOffice Office => Server.Services.GetRequiredService<BackOffice>();

        public async Task InitializeAsync()
        {
            Server = await ServerHost.StartAsync();
            Phone = Phone.Start(null, dataDir);
        }

        public async Task DisposeAsync()
        {
            var crashes = Phone.Crashes;
            Phone.Dispose();
            await Server.DisposeAsync();
            Directory.Delete(dataDir, true);
            Assert.Empty(crashes);
        }

        protected string Restart()
        {
            Phone.Dispose();
            Phone = Phone.Start(null, dataDir);
            return Phone.Do("wait");
        }

        /// <summary>What the top popup shows (it must be there).</summary>
        protected static string Popup(string screen)
        {
            Assert.Contains("-- popup --", screen);
            return screen.Substring(screen.LastIndexOf("-- popup --"));
        }

        protected string SetServer()
        {
            Phone.Tap("去修改");
            Phone.Type("(editor)", Server.Address());
            Phone.Tap("確認");
            return Phone.Do("wait");
        }

        protected void FillLogin(string account, string password, string store = "S001")
        {
            SetServer();
            Phone.Type("請輸入客戶代號", "C001");
            Phone.Type("請輸入使用門市代號", store);
            Phone.Type("請輸入帳號", account);
            Phone.Type("請輸入密碼", password);
        }

        protected string LogIn(string account = "A001", string password = "1234", string store = "S001")
        {
            FillLogin(account, password, store);
            Phone.Tap("(button) 登入");
            var screen = Phone.Do("wait");
            Assert.Contains("門市叫貨", screen);
            return screen;
        }

        /// <summary>Taps what shows text and waits for the server's reply.</summary>
        protected string Tap(string text)
        {
            Phone.Tap(text);
            return Phone.Do("wait");
        }

        /// <summary>Taps the first (or skip+1st) element showing what, below the cart line of the product named.</summary>
        protected string TapBelow(string label, string what, int skip = 0)
        {
            var lines = Phone.Screen.Split('\n');
            var at = Array.FindIndex(lines, l => l.EndsWith("(label) " + label));
            var line = lines.Skip(at).Where(l => l.Contains(what)).ElementAt(skip);
            return Phone.Do("tap " + line.Trim().TrimStart('[').Split(']')[0]);
        }

        /// <summary>Types a quantity into the popup that tapping the (skip+1st) quantity below the product opens.</summary>
        protected string TypeBelow(string product, string quantity, int skip = 0)
        {
            TapBelow(product, "(tap StackLayout)", skip);
            Phone.Type("(entry)", quantity);
            return Phone.Tap("確認");
        }

        /// <summary>The account panel, opened from the menu's header.</summary>
        protected string Panel()
        {
            Phone.Tap("icon_goleft.png");
            return Phone.Do("wait");
        }
    }
}
