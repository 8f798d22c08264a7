/*
 * Index page of Wbp3010 bills. It shows one Wbp3010IndexListViewCell per bill and does not allow
 * creating new bills from this page.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Xamarin.Forms;
using _ = Winton.Lanvivex.Service.Pcl._;
using App.GarbeVel.Lanvivex.Function.Views;
using Newtonsoft.Json;
using Winton.Core;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Winton.Lanvivex.Service.Model;

namespace App.GarbeVel.Lanvivex.Form.Wbp3010
{
    public class Wbp3010IndexPage : BillIndexPage<
        global::App.GarbeVel.Lanvivex.Form.Wbp3010.Wbp3010,
        Wbp3010AppGetResourceOutputModel,
        Wbik1mf,
        Wbp3010AppDetailModel,
        Wbp3010InputModel,
        Wbp3010OutputModel,
        Wbp3010AppOnePageOutputModel>
    {
        public Wbp3010IndexPage(Form.Wbp3010.Wbp3010 billForm) : base(billForm)
        {
        }

        protected override bool IsNewable()
        {
            // Returning false turns off creating new bills here.
            return false;
        }

        protected override DataTemplate GetDataTemplate()
        {
            // Each cell receives this page, so its command row can reach BillForm.
            return new DataTemplate(() => new Wbp3010IndexListViewCell(this, BillForm.Resource));
        }
    }
}
