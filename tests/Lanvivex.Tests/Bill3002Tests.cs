/*
 * Follows bill WBP3002 from its menu tile through the cart, confirm, list and preview pages,
 * checking each step against the bill in the server's book. The Bills property reads that book
 * directly, so assertions see the masters and detail lines as the server stored them. Further
 * tests cover deleting behind a yes/no popup and photos attached on the confirm page and stored as
 * attachments. The quantity stepper is also tested alone, built on the UI thread and tapped.
 * Bill3002RuleTests checks amount rounding and row-button visibility on the project's classes,
 * without a phone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using App.GarbeVel.Lanvivex.Function.Views;
using Lanvivex.Server;
using SkiaSharp;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>Bill 3002 (store scrap) from its menu tile through the phone and the server, its photos, and the stepper it rests on.</summary>
    public class Bill3002Tests : BillJobTest
    {
        /// <summary>
        /// The cast fixes the book's master and detail types, and each entry carries the store the
        /// bill was saved for along with its master and lines.
        /// </summary>
        List<(string Store, Wbik1mf Master, List<Wbik1dt> Detail)> Bills => ((BillBook<Wbik1mf, Wbik1dt>)Office.BillBooks["WBP3002"]).Bills;

        [Fact]
        public void ScrapBillIsOrderedSavedListedAndConfirmed()
        {
            LogIn();
            Phone.Tap("門市報廢");
            // (Wbp3002IndexPage) marks the bill list page.
            Assert.Contains("(Wbp3002IndexPage) ==", Phone.Do("wait"));
            Phone.Tap("icon_new.png");
            var cart = Phone.Do("wait");
            // Every product category must appear as its own row in the cart.
            foreach (var category in new[] { "麵包", "乳品", "原料" })
                Assert.Contains("(row)\n    (label) " + category + "\n", cart);
            Assert.Contains("(label) 白吐司\n    (label) P001\n    (label) NT45.00\n    (label) /\n    (label) 條\n", cart);
            // Its picture comes from the file center and is kept in the phone's files folder.
            Assert.Contains("(image) WebImageSource 160x160\n    (label) 白吐司\n", cart);
            // The cached file in the phone's files folder must be byte-identical to the server's
            // picture; its path holds the customer code C001 from the login and the product code.
            Assert.Equal(File.ReadAllBytes(Path.Combine(BackOffice.Folder, "pictures", "P001.png")),
                File.ReadAllBytes(Path.Combine(Phone.DataDirectory, "data/data/app.garbevel.lanvivex.droid/files/FileCenter/C001/ProductPicture/P001_1_200.jpg")));
            Phone.Tap("(button) 下單");
            Assert.Contains("(Wbp3002CartPage)", Phone.Do("wait"));

            // Line amounts round at amount precision 0: 45 × 2.5 = 112.5 -> 113, 35 × 1.5 = 52.5 -> 53; 166, not 165.
            TapBelow("白吐司", "icon_jia_gree.png");
            // Two taps of plus give 2 × 45 = 90 before the quantity is typed over.
            Assert.Contains("合計：NT90", TapBelow("白吐司", "icon_jia_gree.png"));
            // Typing replaces the quantity rather than adding to it.
            TypeBelow("白吐司", "2.5");
            TapBelow("可頌", "icon_jia_gree.png");
            Assert.Contains("合計：NT166", TypeBelow("可頌", "1.5"));
            Phone.Tap("(button) 下單");
            var confirm = Phone.Do("wait");
            Assert.Contains("(Wbp3002ConfirmPage)", confirm);
            Assert.Contains("(label) 條\n    (label) x\n    (label) 2.5\n", confirm);
            // 4.0 pieces is 2.5 + 1.5, and the total 166 is the sum of the rounded line amounts.
            Assert.Contains("(label) 已報廢4.0件商品\n(label) 合計：\n(label) NT166\n", confirm);

            Phone.Tap("(button) 保存");
            var list = Phone.Do("wait");
            var (_, master, detail) = Assert.Single(Bills);
            // The bill number is the store code, then the bill date as yyMMdd, then a three-digit
            // sequence that is 001 for this single bill.
            var no = "S001" + master.K1mf003.Value.ToString("yyMMdd") + "001";
            // Saved but not yet confirmed: K1mf006 is false and the total is 166.
            Assert.Equal((no, false, 166m), (master.K1mf100, master.K1mf006.Value, master.K1mf302.Value));
            // The detail lines store their amounts already rounded.
            Assert.Equal(new decimal?[] { 113, 53 }, detail.Select(l => l.K1dt202));
            Assert.Contains("(label) 開立中\n    (label) 單號\n    (label) " + no + "\n", list);

            // 提交 on the row opens the preview; its 提交 confirms the bill; a confirmed bill opens in the preview.
            Phone.Tap("(button) 提交");
            Assert.Contains("(label) " + no + " 開立中", Phone.Do("wait"));
            Phone.Tap("(button) 提交");
            Assert.Contains("(label) 已提交\n    (label) 單號\n    (label) " + no + "\n", Phone.Do("wait"));
            // Confirming sets K1mf006 and moves BillState to 20.
            Assert.Equal((true, 20), (master.K1mf006.Value, master.BillState.Value));
            Phone.Tap(no);
            var preview = Phone.Do("wait");
            Assert.Contains("(Wbp3002PreviewPage)", preview);
            Assert.Contains("(label) " + no + " 已提交", preview);
            // A confirmed bill's preview has no buttons left.
            Assert.DoesNotContain("(button)", preview);
        }

        [Fact]
        public void BillIsDeletedAfterTheYesNo()
        {
            NewBill("門市報廢");
            TapBelow("可頌", "icon_jia_gree.png");
            Tap("下單");
            Tap("(button) 保存");
            // Only one bill exists, and its number is what the preview title shows.
            var no = Assert.Single(Bills).Master.K1mf100;
            Phone.Tap("(button) 刪除");
            Assert.Contains("(label) " + no + " 開立中", Phone.Do("wait"));
            // The preview's own 刪除 asks before deleting.
            Assert.Contains("確定刪除資料", Popup(Phone.Tap("(button) 刪除")));
            Phone.Tap("取消");
            // Cancelling leaves the bill on the server.
            Assert.Single(Bills);
            Phone.Tap("(button) 刪除");
            Phone.Tap("確定");
            Assert.Contains("(label) 暫無資料", Phone.Do("wait"));
            Assert.Empty(Bills);
        }

        /// <summary>The quantity stepper of a cart line (QualityView), tapped as the cart's cells are.</summary>
        [Fact]
        public void StepperStopsAtZeroJumpsToTheMinimumAndKeepsToTheMaximum()
        {
            // Builds a one-line QualityView on the UI thread, taps one of its parts and returns
            // the line's quantity; SetQuality writes the stepper's result back to the line, so the
            // return value shows what the view decided.
            decimal? Tap(int part, decimal quantity, decimal? min = null, decimal? max = null, decimal? pack = null) => Forms.UiThread.Invoke(() =>
            {
                // Max and min travel on the line in K1dt103 and K1dt104 and are read back through
                // the options' getters; pack comes through GetQualityBase.
                var line = new Wbik1dt { K1dt101 = quantity, K1dt103 = max, K1dt104 = min };
                var options = new QualityViewOptions { Field = "K1dt101", GetMaxValue = l => l.K1dt103, GetMinValue = l => l.K1dt104, GetQuality = l => l.K1dt101, GetQualityBase = l => pack, IsAddToCart = l => l.K1dt101 > 0 };
                options.SetQuality += (s, e) => e.Item.K1dt101 = e.Quality;
                var resource = new AppResourceModel { Master = new List<FieldDefModel>(), Detail = new List<FieldDefModel>() };
                // Children[part] picks the stepper's child by position in its StackLayout, with 0
                // as minus and 2 as plus.
                var view = ((StackLayout)new QualityView(null, null, resource, options) { BindingContext = line }.Content).Children[part];
                // Every tap recognizer on that child is fired, as a real tap would fire it.
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                    tap.SendTapped(view);
                return line.K1dt101;
            });
            const int minus = 0, plus = 2;
            // Minus from 0.5 stops at 0 rather than going negative.
            Assert.Equal(0m, Tap(minus, 0.5m));
            // Minus at the minimum of 5 drops straight to 0.
            Assert.Equal(0m, Tap(minus, 5, min: 5));
            // Plus from 0 jumps to the minimum of 5.
            Assert.Equal(5m, Tap(plus, 0, min: 5));
            // 18 plus pack 5 would be 23, above the maximum, and the result is 20.
            Assert.Equal(20m, Tap(plus, 18, max: 20, pack: 5));
            // With pack 6 the quantity stays at 18.
            Assert.Equal(18m, Tap(plus, 18, max: 20, pack: 6));
        }

        /// <summary>憑證 on the confirm page: a picture taken and one picked from the album are kept with the saved bill.</summary>
        [Fact]
        public void PhotosAttachedOnTheConfirmPageAreKeptWithTheBill()
        {
            NewBill("門市報廢");
            TapBelow("白吐司", "icon_jia_gree.png");
            Tap("下單");
            // Each source gets a differently shaped picture, so the saved attachments can be told
            // apart and their order checked.
            foreach (var (source, width, height) in new[] { ("拍照", 40, 30), ("從相冊選取", 30, 40) })
            {
                // The picture is written into the phone's data directory, and the photo command
                // below hands that path to the phone.
                var picture = Path.Combine(Phone.DataDirectory, width + ".png");
                using (var bitmap = new SKBitmap(width, height))
                using (var file = File.Create(picture))
                    bitmap.Encode(file, SKEncodedImageFormat.Png, 100);
                Tap("icon_picture.png");
                Tap(source);
                Phone.Do("photo " + picture);
                Phone.Do("wait");
            }
            Tap("(button) 保存");
            var uploads = Assert.Single(Bills).Master.Upload1s;
            // Attachments are looked up by Pict001 and decoded only for their bounds, and they
            // must come back in the order they were attached.
            Assert.Equal(new[] { "40x30", "30x40" }, uploads.Select(u => SKBitmap.DecodeBounds(Office.Attachments[u.Pict001].Bytes)).Select(i => i.Width + "x" + i.Height));

            // Opened again (the row's 提交 opens its preview), the bill shows both.
            var preview = Tap("(button) 提交");
            // Cuts the preview from the 憑證 label up to the next list, so only the attachment
            // thumbnails are counted.
            var attachments = preview.Substring(preview.IndexOf("(label) 憑證")).Split("(list)")[0];
            // Each thumbnail is a tappable stack with an image.
            Assert.Equal(2, Regex.Matches(attachments, @"\(tap StackLayout\)\n\s*\(image\)").Count);
        }
    }

    /// <summary>The rules bill 3002's list and amounts rest on, on the project's own classes.</summary>
    public class Bill3002RuleTests
    {
        [Fact]
        public void AmountsRoundHalfAwayFromZeroByTheirPrecision()
        {
            // With Lpdt043 at 0 places, 45 × 2.5 = 112.5 rounds to 113, and null becomes 0.
            var precision = new PrecisionService { Lpdt043 = 0 };
            Assert.Equal(113m, precision.Lpdt043Round(45m * 2.5m));
            Assert.Equal(0m, precision.Lpdt043Round(null));
            // With Lpdt044 left unset, rounding goes to two places, half away from zero: 2.345
            // becomes 2.35.
            Assert.Equal(2.35m, precision.Lpdt044Round(2.345m));
        }

        /// <summary>刪除 and 提交 only while unconfirmed, 提交 only with the right to confirm; 編輯 until the bill is received.</summary>
        [Fact]
        public void RowButtonsFollowTheBillsState()
        {
            // Returns one character per visible default row button, in the order 刪, 編, 提, so the
            // string spells out what the row shows.
            string Shown(bool? confirmed, bool received, bool? canConfirm)
            {
                // A received bill is modelled by K1mf007 holding a date.
                var bill = new BillOnePageModel { K1mf006 = confirmed, K1mf007 = received ? DateTime.Today : (DateTime?)null };
                var buttons = IndexCommandRowButtonOption.GetDefaultCommands<BillOnePageModel>(null, new AppResourceModel { CanConfirm = canConfirm });
                return string.Concat(buttons.Select((b, i) => b.IsVisible(bill) ? "刪編提"[i].ToString() : ""));
            }
            Assert.Equal("刪編提", Shown(null, false, true));
            Assert.Equal("刪編提", Shown(false, false, true));
            // With CanConfirm null, 提 is hidden even while the bill is unconfirmed.
            Assert.Equal("刪編", Shown(false, false, null));
            // A confirmed bill still offers 編 until it is received.
            Assert.Equal("編", Shown(true, false, true));
            Assert.Equal("", Shown(true, true, true));
        }
    }
}
