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
        [Fact]
        public void TransferInReceivedShortIsSubmittedBackToTheTransferOut()
        {
            var sent = new Wbik1mf { K1mf001 = "S001", K1mf011 = "台北中山店", K1mf002 = "S002", K1mf012 = "台北信義店", K1mf100 = "S001181201001", K1mf003 = System.DateTime.Today, K1mf997 = System.DateTime.Now };
            var lines = new List<Wbik1dt> { new Wbik1dt { K1dt001 = "P001", K1dt002 = "白吐司", K1dt003 = "P001", K1dt004 = "麵包", K1dt101 = 3, K1dt201 = 45 } };
            Form<Wbp3005Api>().Book(Office).Bills.Add(("S001", sent, lines));
            Wbp3010Api.Send(Office, sent, lines);

            var list = Open("門市撥入", "A003", "5678", "S002");
            Assert.DoesNotContain("icon_new.png", list);
            Assert.Contains("(label) 台北中山店", list);
            Tap("(button) 編輯");
            Phone.Do("tap " + After("(label) 白吐司", "icon_jian_gree.png"));
            var confirm = Tap("(button) 下單");
            Assert.Contains("(label) 撥出量:\n    (label) 3.0\n    (label) 收貨量:\n    (label) 2.0", confirm);
            Assert.Contains("已提交", Tap("(button) 提交"));

            Assert.Equal(("已撥入", true, 2m), (sent.BillStateName, sent.K1mf006.Value, lines.Single().K1dt102.Value));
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
