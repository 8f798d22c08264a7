using System.Collections.Generic;
using System.Linq;
using App.GarbeVel.Lanvivex;
using App.GarbeVel.Lanvivex.Form.Wbp3010;
using Lanvivex.Server;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>The transfer-in (Wbp3010): another store's transfer-out, received against what was sent and submitted.</summary>
    public class Bill3010Tests : StockBillTest
    {
        /// <summary>The transfer-in a to-do names (S002181128001, sent from S001).</summary>
        [Fact]
        public void TransferInReceivedShortIsSubmittedBackToTheTransferOut()
        {
            var list = Open("門市撥入", "A003", "5678", "S002");
            Assert.DoesNotContain("icon_new.png", list);
            Assert.Contains("(label) 台北中山店", list);
            Tap("(button) 編輯");
            Phone.Do("tap " + After("(label) 白吐司", "icon_jian_gree.png"));
            var confirm = Tap("(button) 下單");
            Assert.Contains("(label) 撥出量:\n    (label) 5.0\n    (label) 收貨量:\n    (label) 4.0", confirm);
            Assert.Contains("已提交", Tap("(button) 提交"));

            var (_, sent, lines) = Form<Wbp3005Api>().Book(Office).Bills.Single();
            Assert.Equal(("已撥入", true, 4m), (sent.BillStateName, sent.K1mf006.Value, lines.First().K1dt102.Value));
        }

        /// <summary>States 0, 5 and 10 open the cart; a line is in it while received; one received short shows in the error colour.</summary>
        [Fact]
        public void ReceivingRules()
        {
            var form = new Wbp3010(null, new MenuModel());
            Assert.Equal(new[] { true, true, true, false }, new[] { 0, 5, 10, 20 }.Select(s => form.IsOnePageListViewClickToBrowse(new BillOnePageModel { BillState = s })));
            var line = new Wbp3010AppDetailModel { K1dt101 = 3, K1dt102 = 0 };
            var options = form.GetQualityOptions();
            Assert.False(form.IsAddToCart(line));
            Assert.Equal(TextColorType.ERROR, options.GetFontColor(line));
            line.K1dt102 = 3;
            Assert.True(form.IsAddToCart(line));
            Assert.Null(options.GetFontColor(line));
        }
    }
}
