using System;
using System.Linq;
using System.Text.RegularExpressions;
using Lanvivex.Server;

namespace Lanvivex.Tests
{
    /// <summary>A stock bill's job (3004, 3005, 3008, 3010, 3011): its tile, its pages worked by tapping what they show, its bills on the server.</summary>
    public abstract class StockBillTest : JobTest
    {
        protected string Open(string tile, string account = "A001", string password = "1234", string store = "S001")
        {
            LogIn(account, password, store);
            return Tap(tile);
        }

        /// <summary>The number of the first element showing text after the line showing anchor.</summary>
        protected int After(string anchor, string text)
        {
            var lines = Phone.Screen.Split('\n');
            var found = lines.Skip(Array.FindIndex(lines, l => l.Contains(anchor))).First(l => l.Contains(text) && l.Contains("["));
            return int.Parse(Regex.Match(found, @"\[(\d+)\]").Groups[1].Value);
        }

        /// <summary>Sets a cart line's quantity: + once (when it has none), then the quantity typed into its box.</summary>
        protected string Quantity(string product, string quantity, bool plusFirst = true)
        {
            if (plusFirst)
                Phone.Do("tap " + After("(label) " + product, "icon_jia_gree.png"));
            Phone.Do("tap " + (After("(label) " + product, "icon_jia_gree.png") - 1));
            Phone.Type("(entry)", quantity);
            Phone.Tap("(button) 確認");
            return Phone.Do("wait");
        }

        protected T Form<T>() where T : BillFormApi => BillFormApi.All.OfType<T>().Single();
    }
}
