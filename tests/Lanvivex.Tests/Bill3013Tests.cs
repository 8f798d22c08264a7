/*
 * A requisition WBP3013 is saved with one item; its preview, opened from the row's 刪除, shows only
 * that item, and confirming the delete empties the server's book.
 */
using Xunit;

namespace Lanvivex.Tests
{
    public class Bill3013Tests : BillJobTest
    {
        [Fact]
        public void RequisitionIsSavedPreviewedAndDeleted()
        {
            NewBill("門市領用");
            TapBelow("奶油", "icon_jia_gree.png");
            Tap("下單");
            Assert.Contains("開立中", Tap("保存"));
            Assert.Single(Book("WBP3013"));

            var preview = Tap("(button) 刪除");
            Assert.Contains("Wbp3013PreviewPage", preview);
            Assert.Contains("奶油", preview);
            Assert.DoesNotContain("白吐司", preview);
            Assert.Contains("確定刪除資料", Popup(Tap("(button) 刪除")));
            Assert.Contains("暫無資料", Tap("確定"));
            Assert.Empty(Book("WBP3013"));
        }
    }
}
