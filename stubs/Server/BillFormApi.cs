// Stand-in back-office server: base of the bill forms' calls; each form's calls go in a file of their own.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Routing;

namespace Lanvivex.Server
{
    /// <summary>
    /// One bill form's calls, under "App2/Wbp" + the menu No's digits. ServerHost maps every
    /// subclass in this assembly, and the menu's unconfirmed counts are taken from them.
    /// </summary>
    public abstract class BillFormApi
    {
        /// <summary>The form's menu No, e.g. "WBP3002".</summary>
        public abstract string No { get; }

        public string Root => "App2/Wbp" + No.Substring(3);

        public abstract void Map(IEndpointRouteBuilder app);

        /// <summary>The store's bills not yet confirmed, shown as the count on the menu tile.</summary>
        public virtual int Unconfirmed(BackOffice office, string storeId) => 0;

        public static readonly List<BillFormApi> All = typeof(BillFormApi).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(BillFormApi)) && !t.IsAbstract)
            .Select(t => (BillFormApi)Activator.CreateInstance(t)).ToList();
    }
}
