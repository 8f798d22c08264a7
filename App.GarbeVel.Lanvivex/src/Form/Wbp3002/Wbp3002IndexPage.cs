/*
 * Makes the Wbp3002 index page a shared bill index page whose list uses Wbp3002IndexListViewCell.
 * Each new cell receives this page and BillForm.Resource, and the cell uses the page's BillForm
 * for its command row.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3002
{
    public class Wbp3002IndexPage : BillIndexPage<
        Wbp3002,
        Wbp3002AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf,
        Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3002IndexPage(Wbp3002 billForm) : base(billForm)
        {
        }
        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3002IndexListViewCell(this, BillForm.Resource);
            });
        }
    }
}
