/*
 * Drives the store app's account panel through a scripted phone and checks both the screen text
 * and the office server's state after each step. Each test logs in first. Screens, panels and
 * popups arrive as plain text dumps that the test searches for labelled text. A field is reached
 * either by its visible caption or, through Below, by the element number printed beside it.
 * Server-side effects are read straight from Office: its users, sessions and version settings, and
 * the phone's data folder for downloads.
 */
using System;
using System.IO;
using System.Linq;
using Lanvivex.Server;
using Winton.Core.App;
using Xunit;

namespace Lanvivex.Tests
{
    public class AccountJobTests : JobTest
    {
        /// <summary>The number of the field under a label.</summary>
        int Below(string label)
        {
            // The screen dump has one element per line, and the line with a field's number
            // directly follows its caption line.
            var lines = Phone.Screen.Split('\n');
            // If no line ends with the label, FindIndex gives -1 and the +1 turns it into the
            // first screen line.
            var field = lines[Array.FindIndex(lines, l => l.EndsWith("(label) " + label)) + 1];
            // A field line begins with its number in brackets, so "[7] (entry) ..." yields 7,
            // which is what Phone.Do("type N text") addresses.
            return int.Parse(field.TrimStart('[').Split(']')[0]);
        }

        [Fact]
        public void PanelShowsTheAccountDetailAndTheWebVersion()
        {
            LogIn();
            // The version is set before the panel opens, so the panel shows it.
            Office.WebVersion = "18.30SP3.190102.4";
            var panel = Panel();
            Assert.Contains("(label) 帳戶中心", panel);
            Assert.Contains("(label) 台北中山店", panel);
            Assert.Contains("(label) 18.30SP3.190102.4", panel);

            Phone.Tap("帳戶訊息");
            var detail = Phone.Do("wait");
            // Caption and value are adjacent label lines, so matching across the newline ties each
            // value to its caption.
            Assert.Contains("(label) 登入帳號\n(label) A001\n", detail);
            Assert.Contains("(label) 客戶代號\n(label) C001\n", detail);
            Assert.Contains("(label) S001  台北中山店", detail);
            // The detail page shows the address the phone reached the server at.
            Assert.Contains("(label) " + Server.Address(), detail);
        }

        [Fact]
        public void PasswordChangeChecksTheRepeatAndTheOldPasswordAndTheNewOneLogsIn()
        {
            LogIn();
            Panel();
            Phone.Tap("修改密碼");
            Phone.Type("請輸入原密碼", "1234");
            Phone.Type("請輸入新密碼", "9999");
            Phone.Type("請再次輸入新密碼", "9998");
            // The new entries 9999 and 9998 differ, so saving stops at a popup.
            Assert.Contains("新密碼與再一次不符", Popup(Phone.Tap("保存")));
            // Tapping the popup's text dismisses it.
            Phone.Tap("新密碼與再一次不符");

            // Fields already typed into are addressed by the number under their caption label
            // rather than by placeholder text.
            Phone.Do("type " + Below("再一次") + " 9999");
            // With a matching repeat and a wrong old password, the save is expected to come back
            // with the error popup.
            Phone.Do("type " + Below("原密碼") + " 4321");
            Phone.Tap("保存");
            Assert.Contains("您輸入的密碼有誤", Popup(Phone.Do("wait")));
            Phone.Tap("您輸入的密碼有誤");

            Phone.Do("type " + Below("原密碼") + " 1234");
            Phone.Tap("保存");
            Assert.Contains("變更密碼成功", Popup(Phone.Do("wait")));
            Phone.Tap("變更密碼成功");
            // The server's user record holds the new password once the success popup has shown.
            Assert.Equal("9999", Office.FindUser("A001").Password);

            Panel();
            Phone.Tap("退出登入");
            // Logging in again with 9999 proves the change end to end, and the 門市叫貨 tile marks the
            // main menu.
            Phone.Type("(entry, password)", "9999");
            Phone.Tap("(button) 登入");
            Assert.Contains("門市叫貨", Phone.Do("wait"));
        }

        [Fact]
        public void AreaStoreUserSwitchesStore()
        {
            LogIn("A002", "abcd");
            // Tapping the current store's name opens the store selector for this user.
            var selector = Popup(Phone.Tap("台北中山店"));
            Assert.Contains("切換門市", selector);
            Phone.Tap("新竹站前店");
            var menu = Phone.Do("wait");
            Assert.Contains("(label) 新竹站前店", menu);
            // The menu is rebuilt for the new store: the to-do line is gone and the news badge
            // reads 1.
            Assert.DoesNotContain("叫貨事項", menu);
            Assert.Contains("icon_news.png\n  (label) 1\n", menu);
            // The switch is recorded in the server's single session, not only on the phone.
            Assert.Equal("S003", Office.Sessions.Values.Single().Store.Id);
        }

        [Fact]
        public void ToDoBlockIsSwitchedOffAndOn()
        {
            LogIn();
            Panel();
            // icon_turn_on.png is the switch while the block is shown, and tapping it hides the
            // block.
            Phone.Tap("icon_turn_on.png");
            // Tapping beside the panel closes it and returns the menu screen.
            Assert.DoesNotContain("待辦事項", Phone.Tap("beside the panel"));
            Panel();
            Phone.Tap("icon_turn_off.png");
            // After the block is turned back on, the test waits for its data before closing the
            // panel.
            Phone.Do("wait");
            Assert.Contains("叫貨事項：1筆", Phone.Tap("beside the panel"));
        }

        [Fact]
        public void LogoutGoesBackToLoginAndTheServerDropsTheToken()
        {
            LogIn();
            // Login creates exactly one server session, and logout must remove it.
            Assert.Single(Office.Sessions);
            Panel();
            Phone.Tap("退出登入");
            Assert.Contains("(button) 登入", Phone.Do("wait"));
            Assert.Empty(Office.Sessions);
        }

        [Fact]
        public void ExpiredTokenReturnsToLoginAndAnUpgradeIsDownloaded()
        {
            LogIn();
            // Clearing the server's sessions leaves the phone's token unknown, so its next call is
            // refused.
            Office.Sessions.Clear();
            Phone.Tap("icon_news.png");
            var screen = Phone.Do("wait");
            Assert.Contains("(button) 登入", screen);
            Assert.Contains(Api.SessionExpired, Popup(screen));
            Phone.Tap(Api.SessionExpired);

            // A minimum app version set on the server makes the next login ask for an upgrade.
            Office.MinAppVersion = "18.30SP3.190101.1";
            Phone.Tap("(button) 登入");
            Assert.Contains(Api.NeedUpgrade, Popup(Phone.Do("wait")));
            // Confirming the upgrade starts the package download into the phone's data directory.
            Phone.Tap(TranslateCore.確定);
            Phone.Do("wait");
            // Exactly one package matching the name pattern must exist anywhere below the data
            // directory, and its content names the minimum version.
            var apk = Directory.GetFiles(Phone.DataDirectory, "nbwapp2_*.apk", SearchOption.AllDirectories).Single();
            Assert.Equal("Lanvivex store app 18.30SP3.190101.1\n", File.ReadAllText(apk));
        }
    }
}
