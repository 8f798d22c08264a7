using System.Collections.Generic;
using Lanvivex.Server;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;

namespace Lanvivex.Tests
{
    /// <summary>A bill form's job: opened from its tile, worked through its pages by tapping what they show.</summary>
    public abstract class BillJobTest : JobTest
    {
        /// <summary>The bills the server holds for the form with menu No no.</summary>
        protected List<(string Store, Wbik1mf Master, List<Wbik1dt> Detail)> Book(string no) =>
            ((BillBook<Wbik1mf, Wbik1dt>)Office.BillBooks.GetOrAdd(no, _ => new BillBook<Wbik1mf, Wbik1dt>())).Bills;

        /// <summary>Logs in, opens the tile and starts a new bill: the cart.</summary>
        protected string NewBill(string tile)
        {
            LogIn();
            Tap(tile);
            return Tap("icon_new.png");
        }
    }
}
