/*
 * The production bill WBP3007 gets quantities on two items, then one is taken back to 0 and the
 * bill is submitted; only the remaining line is stored, flagged in K1dt401, and the master is
 * confirmed.
 */
using System.Linq;
using Xunit;

namespace Lanvivex.Tests
{
    public class Bill3007Tests : BillJobTest
    {
        /// <summary>A line with a quantity is flagged produced (K1dt401); taken back to 0 it leaves the cart.</summary>
        [Fact]
        public void ProductionFlagsLinesWithAQuantityAndSubmits()
        {
            NewBill("門市生產");
            TapBelow("白吐司", "icon_jia_gree.png");
            TapBelow("白吐司", "icon_jia_gree.png");
            // 90 + 80 = 170 after plus on 鮮奶, and minus brings it back to 90.
            Assert.Contains("合計：NT170", TapBelow("鮮奶", "icon_jia_gree.png"));
            var cart = TapBelow("鮮奶", "icon_jian_gree.png");
            Assert.Contains("合計：NT90", cart);

            Tap("下單");
            Assert.DoesNotContain("開立中", Tap("提交"));
            var bill = Book("WBP3007").Single();
            var line = Assert.Single(bill.Detail);
            Assert.Equal(("P001", 2m, true, true), (line.K1dt001, line.K1dt101.Value, line.K1dt401.Value, bill.Master.K1mf006.Value));
        }
    }
}
