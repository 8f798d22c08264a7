using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Lanvivex.Server;
using Winton.Lanvivex.Service.Model;

namespace Lanvivex.Tests
{
    /// <summary>A bill form's job: opened from its tile, worked through its pages by tapping what they show.</summary>
    public abstract class BillJobTest : JobTest
    {
        /// <summary>Logs in, opens the tile and starts a new bill: the cart.</summary>
        protected string NewBill(string tile)
        {
            LogIn();
            Tap(tile);
            return Tap("icon_new.png");
        }

        /// <summary>Taps what shows text and waits for the server's reply.</summary>
        /// <summary>The bills the server holds for the form with menu No no.</summary>
        protected List<(string Store, Wbik1mf Master, List<Wbik1dt> Detail)> Bills(string no) =>
            ((BillBook<Wbik1mf, Wbik1dt>)Office.BillBooks.GetOrAdd(no, _ => new BillBook<Wbik1mf, Wbik1dt>())).Bills;

        protected string Tap(string text)
        {
            Phone.Tap(text);
            return Phone.Do("wait");
        }

        /// <summary>Taps the first element showing text below the first line showing anchor (e.g. a product's + button).</summary>
        protected string TapAfter(string anchor, string text, int skip = 0)
        {
            var screen = Phone.Screen;
            var rest = screen.Substring(screen.IndexOf(anchor, StringComparison.Ordinal));
            var numbered = new Regex(@"\[(\d+)\][^\n]*" + Regex.Escape(text)).Matches(rest);
            return Phone.Do("tap " + numbered[skip].Groups[1].Value);
        }

        /// <summary>Types a quantity into the popup that tapping the quantity below anchor opens.</summary>
        protected string TypeQuantity(string anchor, string quantity, int skip = 0)
        {
            var screen = Phone.Screen;
            var rest = screen.Substring(screen.IndexOf(anchor, StringComparison.Ordinal));
            Phone.Do("tap " + new Regex(@"\[(\d+)\] \(tap StackLayout\)").Matches(rest)[skip].Groups[1].Value);
            Phone.Type("(entry)", quantity);
            return Phone.Tap("(button) 確認");
        }
    }
}
