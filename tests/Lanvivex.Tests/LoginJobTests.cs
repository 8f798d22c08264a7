using System.Linq;
using Lanvivex.Server;
using Xunit;

namespace Lanvivex.Tests
{
    public class LoginJobTests : JobTest
    {
        [Fact]
        public void ServerAddressShowsOrHidesTheCustomerRow()
        {
            var screen = SetServer();
            Assert.Contains("(label) " + Server.Address(), screen);
            Assert.Contains("請輸入客戶代號", screen);

            // Changed on the office, the flag takes effect when the server address is set again.
            Office.Customer.IsDisplayCustId = false;
            screen = SetServer();
            Assert.DoesNotContain("客戶代號", screen);
            // Without a customer number the store list comes with the host status: the selector's arrow shows.
            Assert.Contains("icon_push.png", screen);
        }

        [Fact]
        public void StoreIsPickedFromTheServersList()
        {
            SetServer();
            Phone.Type("請輸入客戶代號", "C001");
            Phone.Tap("請輸入使用門市代號");
            Phone.Do("wait");
            var selector = Popup(Phone.Tap("icon_push.png"));
            Assert.Contains("選擇門市", selector);
            Assert.Contains("新竹站前店", selector);
            Phone.Tap("台北信義店");
            // Picking a store by name fills its number into the store field.
            Assert.Contains("(entry) S002", Phone.Screen);
        }

        [Fact]
        public void LoginRefusesThenLogsInAndAgainAfterARestart()
        {
            FillLogin("", "1234");
            Assert.Contains("(label) 請輸入帳號", Popup(Phone.Tap("(button) 登入")));
            Phone.Tap("(label) 請輸入帳號");

            Phone.Type("請輸入帳號", "A001");
            Phone.Type("(entry, password)", "wrong");
            Phone.Tap("(button) 登入");
            Assert.Contains("登入失敗，使用者代號或使用者密碼不正確", Popup(Phone.Do("wait")));
            Phone.Tap("登入失敗");
            // A refused login leaves no session on the server.
            Assert.Empty(Office.Sessions);

            Phone.Type("(entry, password)", "1234");
            Phone.Tap("(button) 登入");
            Assert.Contains("門市叫貨", Phone.Do("wait"));
            Assert.Equal("A001", Office.Sessions.Values.Single().User.Account);

            var screen = Restart();
            Assert.Contains("門市叫貨", screen);
            // After the restart the phone logs in again without typing, which opens a second
            // session.
            Assert.Equal(2, Office.Sessions.Count);
            Assert.Empty(Phone.Crashes);
        }

        /// <summary>The password is kept encrypted in the settings; a 30-character one still logs in.</summary>
        [Fact]
        public void ThirtyCharacterPasswordLogsIn()
        {
            var password = "abcdefghijklmnopqrstuvwxyz0123";
            Office.FindUser("A001").Password = password;
            LogIn("A001", password);
        }
    }
}
