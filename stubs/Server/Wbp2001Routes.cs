// Stand-in back-office server: the home page's to-dos and news (Wbp2001) for the session's store.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.AspNetCore.Routing;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001;

namespace Lanvivex.Server
{
    public static class Wbp2001Routes
    {
        public static void Map(IEndpointRouteBuilder app)
        {
            // To-dos of the store, newest first; news for all stores (no Bmsg004) or this one, within
            // their showing window (Bmsg006..Bmsg007), newest first.
            app.MapApi("App2/Wbp2001/OnePage", c =>
            {
                var store = c.Session.Store.Id;
                var now = DateTime.Now;
                return new Wbp2001AppOnePageOutputModel
                {
                    TodoList = new ObservableCollection<Wbp2001Todo>(c.Office.Todos
                        .Where(t => t.DeptId == store).OrderByDescending(t => t.BillDate)),
                    News = new ObservableCollection<Winton.Lanvivex.Service.Pcl.WpoBmsgPoco>(c.Office.News
                        .Where(n => string.IsNullOrEmpty(n.Bmsg004) || n.Bmsg004 == store)
                        .Where(n => (n.Bmsg006 == null || n.Bmsg006 <= now) && (n.Bmsg007 == null || now <= n.Bmsg007))
                        .OrderByDescending(n => n.Bmsg005)),
                };
            });
        }
    }
}
