using System.Linq;
using Xunit;

namespace Lanvivex.Tests
{
    public class Bill3003Tests : BillJobTest
    {
        /// <summary>全盤 counts every line; the croissant is counted in boxes, packs and pieces, each rounded into pieces, which make its quantity.</summary>
        [Fact]
        public void StockCountCountsAllAndTakesUnitCounts()
        {
            NewBill("門市盤點");
            Phone.Tap("全盤");
            TypeBelow("可頌", "1.33");                     // 1.33 盒 = 15.96 → 16 個
            TypeBelow("可頌", "2.33", 1);                  // 2.33 包 = 13.98 → 14 個
            var cart = TapBelow("可頌", "icon_jia_gree.png", 2); // 1 個
            Assert.Contains("(label) P002\n    (label) 31.0\n    (label) 個", cart);
            Assert.Contains("合計：NT1,085", cart);

            Tap("下單");
            var list = Tap("保存");
            Assert.Contains("S001", list);
            Assert.Contains("開立中", list);
            var bill = Book("WBP3003").Single();
            Assert.Equal(5, bill.Detail.Count);
            var croissant = bill.Detail.Single(l => l.K1dt001 == "P002");
            Assert.Equal((31m, 1.33m, 2.33m, 1m, "盒"), (croissant.K1dt101.Value, croissant.K1dt011n.Value, croissant.K1dt012n.Value, croissant.K1dt013n.Value, croissant.K1dt011));
        }
    }
}
