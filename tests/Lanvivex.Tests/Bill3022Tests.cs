/*
 * Purchase orders WBP3022 are driven on the phone. PurchaseJobTest logs in, orders one bag of
 * flour priced by the kilogram and submits it; its helpers tap by a row's anchor text and read
 * bills from the server's books by number. One test diverts the order into a receipt WBP3023 and
 * then closes the order. Another sets the sender's mail account, checks receiver addresses and
 * sends the order, reading the message from the outbox folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Lanvivex.Server;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>A purchase bill's job: its tile, its cart rows, its bills as the server keeps them.</summary>
    public abstract class PurchaseJobTest : JobTest
    {
        /// <summary>Taps the first element showing text below the line showing anchor (e.g. a row's plus).</summary>
        protected string TapAfter(string anchor, string text)
        {
            var lines = Phone.Screen.Split('\n');
            // The search starts at the first line containing anchor and takes the first numbered
            // element line holding text; text is regex-escaped so dots in file names match
            // literally. If anchor is absent, Skip(-1) skips nothing and the whole screen is
            // searched.
            var line = lines.Skip(Array.FindIndex(lines, l => l.Contains(anchor))).First(l => Regex.IsMatch(l, @"^\s*\[\d+\] .*" + Regex.Escape(text)));
            // The bracketed element number is what the tap command takes.
            return Phone.Do("tap " + line.Trim().TrimStart('[').Split(']')[0]);
        }

        /// <summary>
        /// index picks among the bills in the book named by no, with 0 as the first.
        /// </summary>
        protected (string Store, Wbik1mf Master, System.Collections.Generic.List<T> Detail) Bill<T>(string no, int index = 0)
            => ((BillBook<Wbik1mf, T>)Office.BillBooks[no]).Bills[index];

        /// <summary>From the menu: a new order of a bag of flour (priced 25 kg × NT14), submitted.</summary>
        protected string SubmitOrder()
        {
            LogIn();
            Phone.Tap("wbp3022.png");
            Phone.Do("wait");
            // One tap of plus orders 1 bag, priced as 25 kg × NT14 = 350.
            var cart = TapAfter("高筋麵粉", "icon_jia_gree.png");
            Assert.Contains("計數(包)", cart);
            Assert.Contains("計價(公斤)", cart);
            Assert.Contains("(label) 25.0", cart);
            Assert.Contains("合計：NT350", cart);
            Assert.Contains("計數(包):1.0\n      (label) 計價(公斤):25.0", Phone.Tap("icon_shopping_cart.png"));
            Phone.Tap("(button) 下單");
            Phone.Do("wait");
            Phone.Tap("(button) 提交");
            return Phone.Do("wait");
        }
    }

    public class Bill3022Tests : PurchaseJobTest
    {
        [Fact]
        public void OrderIsDivertedIntoAReceiptThenClosed()
        {
            var list = SubmitOrder();
            Assert.Contains("(label) 已提交", list);
            // Index 1: the order submitted here is the second bill in the book.
            var order = Bill<Wbw3022Wbik1dt>("WBP3022", 1);
            // Submitting puts the order in BillState 10.
            Assert.Equal(10, order.Master.BillState);
            Assert.Equal(("V01", 25m, 350m), (order.Master.K1mf102, order.Detail.Single().K1dt110.Value, order.Detail.Single().K1dt202.Value));

            // 轉出 asks for confirmation first.
            Phone.Tap("(button) 轉出");
            Phone.Tap("確定");
            Phone.Do("wait");
            // The notice names the order number, and tapping it opens the new receipt's cart.
            Phone.Tap("已轉出進貨單 " + order.Master.K1mf100);
            var receipt = Phone.Do("wait");
            Assert.Contains("Wbp3023CartPage", receipt);
            Assert.Contains("採購量:1.0", receipt);
            // The receipt's K1mf103 points back to the order's number.
            Assert.Equal(order.Master.K1mf100, Bill<Wbw3023Wbik1dt>("WBP3023").Master.K1mf103);

            Phone.Tap("icon_goback.png");
            Phone.Do("wait");
            Phone.Tap("icon_goback.png");
            Phone.Tap("wbp3022list.png");
            // Back on the order list, the row shows 已轉進貨.
            Assert.Contains("(label) 已轉進貨", Phone.Do("wait"));
            Phone.Tap("(button) 結案");
            Phone.Do("wait");
            Phone.Tap("結案成功");
            Assert.Contains("(label) 已結案", Phone.Do("wait"));
            // Closing sets K1mf201 on the order to 2.
            Assert.Equal(2, order.Master.K1mf201);
        }

        [Fact]
        public void OrderIsMailedToItsReceiversFromTheSendersAccount()
        {
            SubmitOrder();
            Phone.Tap("(button) 發郵件");
            var page = Phone.Do("wait");
            Assert.Contains("(entry) 採購單 ", page);
            Assert.Contains("高筋麵粉 1包，25公斤 × 14 = 350", page);

            Phone.Tap("寄件人");
            Phone.Do("wait");
            // Fields 2 to 4 of the sender page take the account, password and sender address,
            // addressed by element number.
            Phone.Do("type 2 store001");
            Phone.Do("type 3 secret");
            Phone.Do("type 4 store001@lanvivex.example");
            Phone.Tap("icon_goback.png");
            Phone.Type("(entry) ___", "sales@");
            // An incomplete address is refused by the plus with a popup.
            Assert.Contains("不正確的郵件位址", Popup(Phone.Tap("icon_jia_gree.png")));
            Phone.Tap("不正確的郵件位址");
            Phone.Type("sales@", "sales@dacheng.example");
            Assert.Contains("(row) sales@dacheng.example", Phone.Tap("icon_jia_gree.png"));
            Phone.Tap("內容");
            Phone.Do("wait");
            Phone.Type("(editor)", "請於週五前送達。");
            Phone.Tap("保存");
            Phone.Do("wait");

            // Files already in the outbox are recorded, so the new mail is the single new file.
            var before = Directory.Exists(Wbp3022Api.Outbox) ? Directory.GetFiles(Wbp3022Api.Outbox) : new string[0];
            Phone.Tap("(label) 發郵件");
            Assert.Contains("郵件已寄出", Popup(Phone.Do("wait")));
            var mail = File.ReadAllText(Directory.GetFiles(Wbp3022Api.Outbox).Except(before).Single());
            Assert.Contains("From: store001@lanvivex.example", mail);
            Assert.Contains("To: sales@dacheng.example", mail);
            // The body follows the first blank line (CRLF CRLF) and holds base64-encoded UTF-8
            // text.
            var body = mail.Substring(mail.IndexOf("\r\n\r\n")).Trim();
            Assert.Equal("請於週五前送達。", Encoding.UTF8.GetString(Convert.FromBase64String(body)));
        }
    }
}
