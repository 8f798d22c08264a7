/*
 * Covers the transfer-out Wbp3005. Saving needs a receiving store, and the saved bill appears in
 * that store's transfer-in book (Wbp3010) with both quantities filled; deleting the transfer-out
 * removes both. A form-level test checks how the preview's received step falls back on bill fields
 * when the server's state dictionary lacks it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.GarbeVel.Lanvivex.Form.Wbp3005;
using Lanvivex.Server;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3005;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>The transfer-out (Wbp3005): saved to a store picked on the confirm page, it is that store's transfer-in.</summary>
    public class Bill3005Tests : StockBillTest
    {
        [Fact]
        public void TransferOutSavedToAStoreIsItsTransferInUntilDeleted()
        {
            Open("門市撥出");
            Tap("icon_new.png");
            Quantity("白吐司", "3");
            var confirm = Tap("(button) 下單");
            // A transfer-out is saved from the confirm page, not submitted.
            Assert.DoesNotContain("(button) 提交", confirm);
            // Saving without a receiving store brings up a prompt popup.
            Assert.Contains("請選擇撥入門市", Popup(Tap("(button) 保存")));
            Tap("請選擇撥入門市");
            Tap("撥入門市");
            Tap("台北信義店");
            var list = Tap("(button) 保存");
            Assert.Contains("(label) 台北信義店", list);
            Assert.Contains("(button) 刪除", list);
            Assert.Contains("(button) 編輯", list);

            var transfer = Form<Wbp3010Api>().Book(Office).Bills.Last();
            // The transfer-in is filed under the receiving store S002 and names the sender S001
            // and its store name.
            Assert.Equal(("S002", "S001", "台北中山店"), (transfer.Store, transfer.Master.K1mf001, transfer.Master.K1mf011));
            Assert.Equal((3m, 3m), (transfer.Detail.Single().K1dt101.Value, transfer.Detail.Single().K1dt102.Value));

            Tap("(button) 刪除");
            Phone.Tap("(button) 刪除");
            Tap("確定");
            // K1mf102 on the transfer-in holds the transfer-out's number.
            Assert.DoesNotContain(Form<Wbp3005Api>().Book(Office).Bills, b => b.Master.K1mf100 == transfer.Master.K1mf102);
            Assert.DoesNotContain(transfer, Form<Wbp3010Api>().Book(Office).Bills);
        }

        /// <summary>The received step shows once the transfer-out is submitted or dated in (at K1mf999) when the server sent none.</summary>
        [Fact]
        public void ReceivedStepFallsBackOnTheBill()
        {
            var sent = new DateTime(2018, 12, 1, 9, 0, 0);
            var form = new Wbp3005(null, new MenuModel()) { PreviewOnePageItem = new Wbp3005AppOnePageOutputModel { OtherBillState = new Dictionary<string, DateTime?> { ["s0"] = sent }, K1mf999 = sent.AddHours(5) } };
            // Only s0 is present and K1mf004 is unset, so step 1 is not done.
            Assert.False(form.GetPreviewTimelines()[1].IsDone);
            // Giving K1mf004 a date marks step 1 done with K1mf999 as its time, while step 0 takes
            // its time from s0.
            form.PreviewOnePageItem.K1mf004 = sent.Date;
            var steps = form.GetPreviewTimelines();
            Assert.Equal((true, sent, true, sent.AddHours(5)), (steps[0].IsDone, steps[0].Timestamp.Value, steps[1].IsDone, steps[1].Timestamp.Value));
        }
    }
}
