/*
 * Drives a return bill with a typed unit price and a product priced by weight, then checks the
 * lines and the total that the server stored.
 */
using System.Linq;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xunit;

namespace Lanvivex.Tests
{
    public class Bill3024Tests : PurchaseJobTest
    {
        [Fact]
        public void ReturnKeepsItsChangedUnitPriceAndPricedQuantities()
        {
            LogIn();
            Phone.Tap("wbp3024.png");
            Phone.Do("wait");
            Phone.Tap("icon_new.png");
            Phone.Do("wait");
            TapAfter("白吐司", "修改單價");
            Phone.Type("(entry)", "40");
            Phone.Tap("確認");
            TapAfter("白吐司", "icon_jia_gree.png");
            var cart = TapAfter("高筋麵粉", "icon_jia_gree.png");
            Assert.Contains("(label) 25.0", cart);
            // Toast at the typed 40, plus one bag of flour priced as 25 kg at 14: 40 + 25 × 14 =
            // 390.
            Assert.Contains("合計：NT390", cart);
            Phone.Tap("(button) 下單");
            Assert.Contains("計數(包):1\n    (label) 計價(公斤):25", Phone.Do("wait"));
            Phone.Tap("(button) 保存");
            Assert.Contains("(label) 開立中", Phone.Do("wait"));
            Phone.Tap("(button) 提交");
            Phone.Do("wait");
            // Submit is tapped twice; only the screen after the second tap is expected to show
            // 已提交.
            Phone.Tap("(button) 提交");
            Assert.Contains("(label) 已提交", Phone.Do("wait"));

            var bill = Bill<Wbw3024Wbik1dt>("WBP3024");
            Assert.Equal(new[] { (40m, 1m, 40m), (14m, 25m, 350m) }, bill.Detail.Select(l => (l.K1dt201.Value, l.K1dt110.Value, l.K1dt202.Value)));
            Assert.Equal((390m, true), (bill.Master.K1mf302.Value, bill.Master.K1mf006.Value));
        }
    }
}
