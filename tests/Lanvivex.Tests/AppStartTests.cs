/*
 * Starts a fresh phone and checks the login screen's captions and password placeholder, then that
 * 去修改 opens IP settings; the phone must report no crashes and is disposed at the end.
 */
using Lanvivex.StandIn;
using Xunit;

namespace Lanvivex.Tests
{
    public class AppStartTests
    {
        [Fact]
        public void PhoneStartsTheAppOnTheLoginScreen()
        {
            using (var phone = Phone.Start())
            {
                var screen = phone.Screen;
                Assert.Contains("帳號登入", screen);
                Assert.Contains("請輸入使用門市代號", screen);
                Assert.Contains("請輸入帳號", screen);
                Assert.Contains("(entry, password) ___ (placeholder 請輸入密碼)", screen);
                Assert.Contains("(button) 登入", screen);
                Assert.Contains("IP設置", phone.Tap("去修改"));
                Assert.Empty(phone.Crashes);
            }
        }
    }
}
