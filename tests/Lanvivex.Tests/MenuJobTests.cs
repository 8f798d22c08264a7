/*
 * Drives the menu the phone shows after login against a running back office: group tiles, logo,
 * to-do counts and badges, the news list, the to-do summary and detail pages, and a tile whose
 * settings can't load. Every check is made on the screen text the phone returns. One test puts an
 * extra bill form at the head of the shared static form list before logging in, and takes it out
 * again in finally so later tests never see it.
 */
using System.Threading.Tasks;
using Lanvivex.Server;
using Microsoft.AspNetCore.Routing;
using Xunit;

namespace Lanvivex.Tests
{
    public class MenuJobTests : JobTest
    {
        /// <summary>A bill form with bills not yet confirmed, as the server counts them for the menu's badges.</summary>
        class ScrapForm : BillFormApi
        {
            public override string No => "WBP3002";
            public override void Map(IEndpointRouteBuilder app) { }
            /// <summary>
            /// Only store S001, the default login store, gets a count of 3, so the tile's badge
            /// shows 3 in the test below.
            /// </summary>
            public override int Unconfirmed(BackOffice office, string storeId) => storeId == "S001" ? 3 : 0;
        }

        [Fact]
        public void MenuShowsTheUsersGroupsTilesLogoToDoAndBadges()
        {
            var form = new ScrapForm();
            // BillFormApi.All is static and shared by all tests, so the form must leave it even
            // when an assertion fails.
            BillFormApi.All.Insert(0, form);
            try
            {
                var screen = LogIn();
                foreach (var group in Office.Menus)
                {
                    Assert.Contains("(label) " + group.GroupName, screen);
                    foreach (var tile in group.Bills)
                        Assert.Contains("(image) " + tile.No.ToLower() + ".png\n  (label) " + tile.Title + "\n", screen);
                }
                Assert.Contains("(image) StreamImageSource", screen);
                Assert.Contains("叫貨事項：1筆", screen);
                Assert.Contains("採購事項：1筆", screen);
                // Two unread news items; after one is read, the next test expects this badge to
                // drop to 1.
                Assert.Contains("icon_news.png\n  (label) 2\n", screen);

                // Back on the menu from a page, it asks the server for the unconfirmed bills again.
                Phone.Tap("待辦事項");
                Phone.Tap("icon_goback.png");
                Assert.Contains("wbp3002.png\n  (label) 3\n  (label) 門市報廢", Phone.Do("wait"));
            }
            finally
            {
                BillFormApi.All.Remove(form);
            }
        }

        [Fact]
        public void NewsAreListedAndReadingOneMarksItRead()
        {
            LogIn();
            Phone.Tap("icon_news.png");
            var news = Phone.Do("wait");
            Assert.Contains("公告：春節營業時間", news);
            Assert.Contains("門市通知：冷藏櫃檢修", news);
            Assert.DoesNotContain("十月可頌買五送一", news);

            Assert.Contains("請先移出乳品", Popup(Phone.Tap("冷藏櫃檢修")));
            Phone.Tap("請先移出乳品");
            Phone.Tap("icon_goback.png");
            Assert.Contains("icon_news.png\n  (label) 1\n", Phone.Do("wait"));
        }

        [Fact]
        public void ToDosShowInSummaryAndDetailAndOpenTheirBillForm()
        {
            LogIn();
            Phone.Tap("待辦事項");
            var summary = Phone.Do("wait");
            Assert.Contains("(label) 叫貨事項\n", summary);
            Assert.Contains("您的叫貨單 S001181130001", summary);
            Assert.Contains("採購單待核准", summary);

            Phone.Tap("查看更多");
            var detail = Phone.Do("wait");
            Assert.Contains("== 叫貨事項 (Wbp2001ToDoDetailPage) ==", detail);
            Assert.Contains("(label) 門市叫貨\n", detail);
            Assert.DoesNotContain("採購單", detail);

            Phone.Tap("S001181130001");
            var order = Phone.Do("wait");
            Assert.Contains("S001181130001 已提交", order);
            Assert.Contains("(label) 白吐司\n    (label) P001", order);

            Phone.Tap("icon_goback.png");
            Phone.Tap("icon_goback.png");
            // Each to-do group has its own 查看更多, so TapBelow picks the first one below the 採購事項
            // label instead of the detail link of 叫貨事項.
            TapBelow("採購事項", "查看更多");
            Phone.Tap("S001181129001");
            Assert.Contains("(label) 計價(公斤):100.0\n    (label) NT1,400", Phone.Do("wait"));
        }

        /// <summary>A tile whose form can't load its settings (the back office is gone) says so once and stays on the menu.</summary>
        [Fact]
        public async Task TileWhoseSettingsFailToLoadStaysOnTheMenu()
        {
            LogIn();
            // Stopping the back office makes the tile's settings request fail; the failure message
            // is tapped once to dismiss it, after which no popup may remain and the menu must
            // still be showing.
            await Server.StopAsync();
            Phone.Tap("門市報廢");
            Phone.Tap("Wbp3002/Resource失敗");
            var screen = Phone.Do("wait");
            Assert.DoesNotContain("-- popup --", screen);
            Assert.Contains("(label) 門市叫貨", screen);
        }
    }
}
