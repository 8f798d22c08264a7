/*
 * The store return Wbp3011 gives a returned line a reason and a note, then submits and approves
 * it; the server keeps the reason code, the note and the approved quantity, and the submitted row
 * no longer offers 核定.
 */
using System.Linq;
using Lanvivex.Server;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>The store return (Wbp3011): a reason and a note each line, submitted, then approved (核定).</summary>
    public class Bill3011Tests : StockBillTest
    {
        [Fact]
        public void ReturnWithReasonAndNoteIsSubmittedAndApproved()
        {
            Open("門市退貨");
            Tap("icon_new.png");
            Quantity("白吐司", "2");
            Tap("請選擇退貨原因");
            Tap("破損");
            Tap("請輸入說明");
            // The note page's editor takes the text before that page's 保存.
            Phone.Type("(editor)", "包裝破了");
            Tap("保存");
            var confirm = Tap("(button) 下單");
            Assert.Contains("(label) 2.0\n    (label) 破損\n    (label) 包裝破了", confirm);
            var list = Tap("(button) 提交");
            Assert.Contains("待核定", list);
            Assert.Contains("(label) 核定量：\n    (label) 2.0", Tap("(button) 核定"));

            var bill = Form<Wbp3011Api>().Book(Office).Bills.Single();
            // The reason 破損 is stored as its code R02.
            Assert.Equal(("已收單", "R02", "包裝破了", 2m), (bill.Master.BillStateName, bill.Detail.Single().K1dt501, bill.Detail.Single().K1dt503, bill.Detail.Single().K1dt104.Value));
            Tap("icon_goback.png");
            Assert.DoesNotContain("(button) 核定", Tap("已提交"));
        }
    }
}
