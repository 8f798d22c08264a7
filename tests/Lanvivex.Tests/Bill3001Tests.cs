using System.Collections.Generic;
using System.Linq;
using Lanvivex.Server;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex2.Service.Form.Bill3001;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>The store order (Wbp3001): an order from its tile to the list, its forecast methods.</summary>
    public class Bill3001Tests : JobTest
    {
        /// <summary>
        /// The live bill list of the WBP3001 book, so assertions see exactly what submitting or
        /// saving stored, newest last.
        /// </summary>
        List<(string Store, Wbw3001Wbik1mf Master, List<Wbw3001Wbik1dt> Detail)> Bills =>
            ((BillBook<Wbw3001Wbik1mf, Wbw3001Wbik1dt>)Office.BillBooks["WBP3001"]).Bills;

        [Fact]
        public void OrderForAnObjectWithTierPriceFreeLineDeductionSubmittedListedPreviewedAndCopied()
        {
            LogIn();
            // Picking the order object is a popup; choosing 外燴訂單 shows a deductible balance, which
            // the later deduction draws on.
            Assert.Contains("請選擇叫貨對象", Popup(Phone.Tap("門市叫貨")));
            Assert.Contains("可抵扣餘額", Popup(Phone.Tap("外燴訂單")));
            Phone.Tap("icon_cancel.png");
            // The tier price's info bar opens to its messages and closes again.
            Assert.Contains("(image) icon_pi.png\n      (label) 10條↑42元", Phone.Tap("icon_pi.png"));
            Assert.DoesNotContain("10條↑42元", Phone.Tap("icon_anchor_up.png"));
            TapBelow("白吐司", "icon_jia_gree.png");
            TypeBelow("白吐司", "12");
            Phone.Do("wait");
            var cart = Phone.Screen;
            Assert.Contains("(label) NT42.00", cart);
            // The tier price applies at 10 or more, so 12 loaves cost 12 × 42 = 504.
            Assert.Contains("合計：NT504", cart);

            Phone.Tap("(button) 下單");
            var confirm = Phone.Do("wait");
            // The croissant, never added by the user, appears on the confirm page with quantity 1
            // as the free line.
            Assert.Contains("(label) 可頌\n    (label) P002\n    (label) 個\n    (label) x\n    (label) 1.0", confirm);
            // Freight of 60 is added: 504 + 60 = 564.
            Assert.Contains("(label) 運費：\n(label) NT60\n(label) 合計：\n(label) NT564", confirm);
            Phone.Tap("(點擊修改)");
            Phone.Type("(entry)", "100");
            Phone.Tap("(button) 確認");
            // A deduction of 100 lowers the grand total: 564 − 100 = 464.
            Assert.Contains("(label) 總計：\n(label) NT464", Phone.Do("wait"));
            // Closed without a number, the popup keeps the deduction.
            Phone.Tap("(點擊修改)");
            // Tapping the popup's background dismisses it without entering a number.
            Phone.Tap("(tap ContentView)");
            Assert.Contains("(label) 總計：\n(label) NT464", Phone.Do("wait"));
            Phone.Tap("(button) 提交");
            var list = Phone.Do("wait");

            var bill = Bills.Last();
            Assert.True(bill.Master.K1mf006);
            Assert.Equal("J02", bill.Master.K1mf101);
            Assert.Equal(100, bill.Master.K1mf305);
            // The free croissant is stored with both K1dt302 and K1dt102 equal to 1.
            Assert.Contains(bill.Detail, l => l.K1dt001 == "P002" && l.K1dt302 == 1 && l.K1dt102 == 1);

            // Submitted, the order closes to its list.
            Assert.Contains(bill.Master.K1mf100, list);
            Assert.Contains("(label) 已提交", list);
            // The list shows the total before the deduction, 564, not 464.
            Assert.Contains("(label) 合計：\n    (label) NT564", list);
            Phone.Tap("(button) 編輯");
            var preview = Phone.Do("wait");
            Assert.Contains(bill.Master.K1mf100 + " 已提交", preview);
            Assert.Contains("(label) 可頌\n    (label) P002\n    (label) 個\n    (label) x\n    (label) 1.0", preview);
            Phone.Tap("icon_goback.png");
            Phone.Do("wait");
            Phone.Tap("再來一單");
            // Copying the order brings back the 12 loaves.
            Assert.Contains("(label) 12.0", Phone.Do("wait"));
        }

        [Fact]
        public void ReplenishForecastCarriesItsQuantitiesIntoTheOrder()
        {
            LogIn();
            Phone.Tap("門市叫貨");
            Phone.Tap("門市自用");
            Phone.Tap("icon_cancel.png");
            Phone.Tap("預測");
            Phone.Tap("補貨預測");
            var page = Phone.Do("wait");
            Assert.Contains("(SalesForecast7Page)", page);

            // Bread: what the week since the count used (counts and moves less the stock now), less
            // the stock now, at a sales rate of 1; ordered within what the supplier delivers (50).
            var s = Office.Wbp3001.Stock.Single(x => x.Store == "S001" && x.Product == "P001");
            // Sales only from the days since the count, the first CountDaysAgo entries.
            var sold = Office.Wbp3001.Sales.Single(x => x.Store == "S001" && x.Product == "P001").Qty.Take(s.CountDaysAgo).Sum().Value;
            var stock = s.Count + s.In - s.Return + s.TransferIn - s.TransferOut - s.Scrap - sold;
            var suggested = s.Count + s.In - s.Return + s.TransferIn - s.TransferOut - stock - stock;
            Phone.Tap("icon_yes.png");
            var cart = Phone.Do("wait");
            // The row shows the supplier's 50 beside the suggested quantity.
            Assert.Contains($"(label) P001\n      (label) 50\n      (label) {suggested:0.0}\n", cart);
            // The cart line itself is capped at 50.
            Assert.Matches(@"\[\d+\] \(tap StackLayout\)\n      \(label\) 50\.0\n", cart);
        }

        /// <summary>At a store whose default forecast is the overview (999), the overview with its safety factor is kept with the order.</summary>
        [Fact]
        public void OverviewForecastIsSavedWithTheOrderAndComesBackOnReopening()
        {
            LogIn("A003", "5678", "S002");
            Phone.Tap("門市叫貨");
            Phone.Tap("門市自用");
            Phone.Tap("icon_cancel.png");
            Assert.Contains("(SalesForecastCocoPage)", Tap("預測"));
            Phone.Tap("安全係數");
            Phone.Tap("1.5");
            Tap("icon_yes.png");
            Tap("(button) 下單");
            Assert.Contains("(Wbp3001IndexPage)", Tap("(button) 保存"));
            // Saving kept exactly one forecast, and it is the overview kind.
            Assert.NotNull(Office.Wbp3001.Forecasts.Values.Single().SalesForecastCoco);

            Tap("(button) 編輯");
            var popup = Popup(Tap("白吐司"));
            Assert.Contains("預測資訊", popup);
            Assert.Contains("(label) 安全係數\n        (label) 1.5", popup);
        }
    }
}
