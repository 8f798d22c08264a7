using System.Linq;
using Xunit;

namespace Lanvivex.Tests
{
    public class Bill3003Tests : BillJobTest
    {
        /// <summary>全盤 counts every line; the croissant is counted in boxes, packs and pieces, which make its quantity.</summary>
        [Fact]
        public void StockCountCountsAllAndTakesUnitCounts()
        {
            NewBill("門市盤點");
            Phone.Tap("全盤");
            TapBelow("可頌", "icon_jia_gree.png");          // 1 盒 = 12 個
            TypeBelow("可頌", "2", 1);                     // 2 包 = 12 個
            var cart = TapBelow("可頌", "icon_jia_gree.png", 2); // 1 個
            Assert.Contains("(label) P002\n    (label) 25.0\n    (label) 個", cart);
            Assert.Contains("合計：NT875", cart);

            Tap("下單");
            var list = Tap("保存");
            Assert.Contains("S001", list);
            Assert.Contains("開立中", list);
            var bill = Book("WBP3003").Single();
            Assert.Equal(5, bill.Detail.Count);
            var croissant = bill.Detail.Single(l => l.K1dt001 == "P002");
            Assert.Equal((25m, 1m, 2m, 1m, "盒"), (croissant.K1dt101.Value, croissant.K1dt011n.Value, croissant.K1dt012n.Value, croissant.K1dt013n.Value, croissant.K1dt011));
        }
    }
}
