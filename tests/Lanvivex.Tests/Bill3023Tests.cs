/*
 * Drives a purchase bill on the phone from cart to submission and checks its amount paid. The
 * amount paid follows the order total while untouched and is refused above that total. A typed
 * value is kept through save, reopen and submit. The server's stored bill is then read back and
 * compared.
 */
using System.Linq;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;
using Xunit;

namespace Lanvivex.Tests
{
    public class Bill3023Tests : PurchaseJobTest
    {
        [Fact]
        public void ReceivedQuantitiesSetTheAmountPaidWhichMayNotPassTheAmount()
        {
            LogIn();
            Phone.Tap("wbp3023.png");
            Phone.Do("wait");
            Phone.Tap("icon_new.png");
            Phone.Do("wait");
            TapAfter("白吐司", "icon_jia_gree.png");
            Phone.Tap("(button) 下單");
            // One plus tap gives a total, and so an amount paid, of NT45.
            Assert.Matches(@"付款金額：\n\[\d+\] \(label\) NT45\n", Phone.Do("wait"));

            // Back in the cart: 2, a new amount; the amount paid follows.
            Phone.Tap("icon_goback.png");
            TapAfter("白吐司", "icon_jia_gree.png");
            Phone.Tap("(button) 下單");
            // A second unit doubles it: 2 × 45 = 90, and the amount paid moves with the total
            // because it was never typed.
            Assert.Matches(@"付款金額：\n\[\d+\] \(label\) NT90\n", Phone.Do("wait"));

            TapAfter("付款金額：", "(label) NT");
            Phone.Type("(entry)", "100");
            // 100 exceeds the total of 90, so confirming opens the refusal popup; tapping its text
            // closes it before 80 is typed.
            Assert.Contains("付款金額不可大於原單金額", Popup(Phone.Tap("確認")));
            Phone.Tap("付款金額不可大於原單金額");
            TapAfter("付款金額：", "(label) NT");
            Phone.Type("(entry)", "80");
            Phone.Tap("確認");
            Phone.Tap("(button) 保存");
            Phone.Do("wait");

            // Reopened and ordered unchanged, it keeps its amount paid.
            Phone.Tap("(button) 編輯");
            Phone.Do("wait");
            Phone.Tap("(button) 下單");
            Assert.Matches(@"付款金額：\n\[\d+\] \(label\) NT80\n", Phone.Do("wait"));
            Phone.Tap("(button) 提交");
            Assert.Contains("(label) 已提交", Phone.Do("wait"));
            var receipt = Bill<Wbw3023Wbik1dt>("WBP3023");
            // On the server the master's K1mf304 holds the typed 80 and its K1mf302 the total 90,
            // and the single detail line's K1dt101 holds the quantity 2.
            Assert.Equal((80m, 90m, 2m), (receipt.Master.K1mf304.Value, receipt.Master.K1mf302.Value, receipt.Detail.Single().K1dt101.Value));

            // Its preview shows the totals below the list.
            Phone.Tap("(button) 編輯");
            Assert.Contains("(label) 合計：\n(label) NT90\n(label) 付款金額：\n(label) NT80", Phone.Do("wait"));
        }
    }
}
