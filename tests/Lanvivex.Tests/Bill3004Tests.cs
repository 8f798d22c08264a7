/*
 * Checks the goods receipt Wbp3004. A line counted in pieces is priced in boxes, submitted, and
 * deducts the purchase quantity the server holds. A receipt saved after the server's purchase
 * changed is rejected as outdated and not kept. A form-level test covers cart membership and the
 * purchase caption converter.
 */
using System.Linq;
using App.GarbeVel.Lanvivex;
using App.GarbeVel.Lanvivex.Form.Wbp3004;
using Lanvivex.Server;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>The goods receipt (Wbp3004): received in the count unit, priced in the buying unit, against what was bought.</summary>
    public class Bill3004Tests : StockBillTest
    {
        [Fact]
        public void ReceiptPricedInTheBuyingUnitIsSubmittedAndUsesUpThePurchase()
        {
            Open("門市進貨");
            var cart = Tap("icon_new.png");
            // The purchase line offers 2 boxes.
            Assert.Contains("(label) 採購量:2.0盒", cart);
            // 24 pieces come to 2 boxes at the buying unit, and the total of 840 works out to
            // NT420 per box.
            cart = Quantity("可頌", "24");
            Assert.Contains("(label) 計價(盒)", cart);
            Assert.Contains("合計：NT840", cart);
            var confirm = Tap("(button) 下單");
            Assert.Contains("(label) 計數(個):24.0\n    (label) 計價(盒):2.0\n    (label) NT840", confirm);
            Assert.Contains("已提交", Tap("(button) 提交"));

            var line = Form<Wbp3004Api>().Book(Office).Bills.Single().Detail.Single();
            Assert.Equal((24m, 2m, 840m), (line.K1dt101.Value, line.K1dt110.Value, line.K1dt202.Value));
            // Receiving the full purchased quantity leaves 0 of P002 open for store S001.
            Assert.Equal(0, Office.Purchases["S001"]["P002"]);
        }

        [Fact]
        public void ReceiptOpenedBeforeThePurchaseChangedIsOutdatedAndCloses()
        {
            Open("門市進貨");
            Tap("icon_new.png");
            Quantity("白吐司", "4");
            Tap("(button) 下單");
            // Changing the purchase on the server after the cart was built makes the save
            // outdated.
            Office.Purchases["S001"]["P001"] = 6;
            Phone.Tap("(button) 保存");
            var screen = Phone.Do("wait");
            Assert.Contains(Wbp3004Api.Outdated, Popup(screen));
            Assert.Contains("(Wbp3004IndexPage)", Tap(Wbp3004Api.Outdated));
            // The outdated receipt is not stored.
            Assert.Empty(Form<Wbp3004Api>().Book(Office).Bills);
        }

        /// <summary>A line counts in the cart by its quantity received; the purchase caption names the buying unit.</summary>
        [Fact]
        public void CartAndCaptionRules()
        {
            var form = new Wbp3004(null, new MenuModel()) { BillData = new BillOutputModel<Wbik1mf, Wbw3004Wbik1dt> { Master = new Wbik1mf() } };
            var zero = new Wbw3004Wbik1dt { K1dt101 = 0, K1dt110 = 0, K1dt102 = 0 };
            var none = new Wbw3004Wbik1dt { K1dt102 = 5 };
            var counted = new Wbw3004Wbik1dt { K1dt101 = 0, K1dt102 = 5 };
            // With K1mf008 unset, a line counts only when K1dt101 is above 0.
            Assert.False(form.IsAddToCart(zero) || form.IsAddToCart(none) || form.IsAddToCart(counted));
            Assert.True(form.IsAddToCart(new Wbw3004Wbik1dt { K1dt101 = 1 }));
            // With K1mf008 set, a line with K1dt101 at 0 and K1dt102 at 5 counts, while a line
            // with no K1dt101 or with all zeros still does not.
            form.BillData.Master.K1mf008 = true;
            Assert.True(form.IsAddToCart(counted));
            Assert.False(form.IsAddToCart(none) || form.IsAddToCart(zero));

            // The caption is translated text, so the language is set before converting.
            LanvivexTranslate.Initialize("ZH-TW");
            var resource = new Wbp3004AppGetResourceOutputModel { VisiableFields = new() { "K1dt102", "K1dt011" } };
            var text = new K1dt102Converter().Convert(new Wbw3004Wbik1dt { K1dt102 = 2, K1dt011 = "盒" }, typeof(string), resource, null);
            // The number uses Lpdt036 decimal places followed by the buying unit.
            Assert.Equal(string.Format("採購量:{0:N" + LanvivexAppProperties.Lpdt036 + "}盒", 2m), text);
        }
    }
}
