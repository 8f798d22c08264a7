/*
 * The store receipt Wbp3008 is driven on the phone. Receipts come from deliveries, not from a
 * new-bill icon. A delivery is edited, an extra item added, and the receipt submitted and audited
 * before the stored bill is checked. Another test adds every remaining item so the add page opens
 * empty. A form-level test checks the add-item filter and how a counted quantity works out the
 * shortfall and the amount.
 */
using System.Linq;
using Android.App;
using App.GarbeVel.Lanvivex.Form.Wbp3008;
using App.GarbeVel.Lanvivex.Function.Views;
using Lanvivex.Server;
using Winton.Apos.Service.Pcl.Function;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>The store receipt (Wbp3008): a delivery counted, an item added, submitted with differences and audited (稽核).</summary>
    public class Bill3008Tests : StockBillTest
    {
        [Fact]
        public void DeliveryCountedShortWithAnItemAddedIsAudited()
        {
            var list = Open("門市收貨");
            // There is no new icon, because receipts are not created on the phone.
            Assert.DoesNotContain("icon_new.png", list);
            Tap("快遞資訊");
            // The delivery info button starts an Android activity, and the test reads the data of
            // the last activity started.
            Assert.Equal("https://m.kuaidi100.com/index_all.html?type=shunfeng&postid=SF1001234567", PhoneSystem.StartedActivities.Last().Data.ToString());
            Tap("(button) 編輯");
            // One minus on 鮮奶 leaves it short against the delivery.
            Phone.Do("tap " + After("(label) 鮮奶", "icon_jian_gree.png"));
            Tap("icon_new.png");
            Phone.Do("tap " + After("(label) 可頌", "icon_jia_gree.png"));
            // The added item was not on the delivery, so its 應收量 is 0.0.
            Assert.Contains("(label) 應收量：\n    (label) 0.0", Tap("(button) 確定"));
            Tap("(button) 下單");
            list = Tap("(button) 提交");
            Assert.Contains("待稽核", list);
            var audit = Tap("(button) 稽核");
            // Short and over lines are each counted, with their audit quantities.
            Assert.Contains("(label) 短收 1\n    (label) 稽核數量：\n    (label) 5.0", audit);
            Assert.Contains("(label) 溢收 1\n    (label) 稽核數量：\n    (label) 1.0", audit);

            var bill = Form<Wbp3008Api>().Book(Office).Bills.Single(b => b.Master.K1mf100 == "S001R0001");
            Assert.Equal(("已收單", 3), (bill.Master.BillStateName, bill.Detail.Count));
        }

        /// <summary>Once every other item is on the receipt, the add page opens with nothing left to add.</summary>
        [Fact]
        public void AddPageWithNothingLeftToAddOpensEmpty()
        {
            Open("門市收貨");
            Tap("(button) 編輯");
            Tap("icon_new.png");
            foreach (var product in new[] { "可頌", "奶油", "高筋麵粉" })
                Phone.Do("tap " + After("(label) " + product, "icon_jia_gree.png"));
            Tap("(button) 確定");
            var page = Tap("icon_new.png");
            Assert.Contains("(Wbp3008AddItemPage)", page);
            Assert.DoesNotContain("(label) 可頌", page);
        }

        /// <summary>Items already on the receipt are not offered again; counting works out the shortfall and the amount.</summary>
        [Fact]
        public void CountingRules()
        {
            var form = new Wbp3008(null, new MenuModel())
            {
                Resource = new Wbp3008AppGetResourceOutputModel { PrecisionSetting = new PrecisionService { Lpdt036 = 1, Lpdt043 = 0 } },
                BillData = new Wbw3008OutputModel { Master = new Wbik1mf(), NewItemDetails = new() { new Wbik1dt { K1dt001 = "P001" }, new Wbik1dt { K1dt001 = "P002" } } },
            };
            var line = new Wbik1dt { K1dt001 = "P001", K1dt102 = 10, K1dt201 = 2.5m };
            form.Items.Add(line);
            // P001 is already a line, so only P002 is offered.
            Assert.Equal("P002", form.GetAddItemDetails().Single().K1dt001);
            // Quantity 7 against 10 expected at price 2.5 gives K1dt104 = 10 − 7 = 3 and K1dt202 =
            // 7 × 2.5 = 17.5, which becomes 18 at amount precision 0.
            form.GetQualityOptions().SetQuality(null, new QualityViewSetQualityEventArgs { Item = line, Quality = 7 });
            Assert.Equal((3m, 18m), (line.K1dt104.Value, line.K1dt202.Value));
            Assert.True(form.IsAddToCart(line));
        }
    }
}
