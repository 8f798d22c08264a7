/*
 * In a giveaway bill WBP3019 the quantity is typed as 2 (NT240) and saved, then the bill is
 * reopened from the list and raised by one to 3 (NT360), and the stored line shows the edit.
 */
using System.Linq;
using Xunit;

namespace Lanvivex.Tests
{
    public class Bill3019Tests : BillJobTest
    {
        [Fact]
        public void GiveawayQuantityIsTypedSavedThenEdited()
        {
            NewBill("門市贈送");
            TapBelow("奶油", "icon_jia_gree.png");
            Assert.Contains("合計：NT240", TypeBelow("奶油", "2"));
            Tap("下單");
            Tap("保存");

            Tap("開立中");
            TapBelow("奶油", "icon_jia_gree.png");
            Tap("下單");
            Assert.Contains("NT360", Tap("保存"));
            var line = Book("WBP3019").Single().Detail.Single();
            Assert.Equal(("P004", 3m, 360m), (line.K1dt001, line.K1dt101.Value, line.K1dt202.Value));
        }
    }
}
