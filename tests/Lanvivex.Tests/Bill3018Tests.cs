/*
 * A tasting bill WBP3018 is saved, then submitted from the preview reached by the row's 提交; the
 * master ends confirmed with quantity 1 and amount 35.
 */
using System.Linq;
using Xunit;

namespace Lanvivex.Tests
{
    public class Bill3018Tests : BillJobTest
    {
        [Fact]
        public void TastingIsSavedThenSubmittedFromItsPreview()
        {
            NewBill("門市試吃");
            TapBelow("可頌", "icon_jia_gree.png");
            Tap("下單");
            Tap("保存");

            var preview = Tap("(button) 提交");
            Assert.Contains("Wbp3018PreviewPage", preview);
            Assert.DoesNotContain("開立中", Tap("(button) 提交"));
            var bill = Book("WBP3018").Single();
            Assert.Equal((true, 1m, 35m), (bill.Master.K1mf006.Value, bill.Master.K1mf303.Value, bill.Master.K1mf302.Value));
        }
    }
}
