/*
 * Index page for Wbp3019 bills. The generic index page handles the listing, and GetDataTemplate
 * builds a new Wbp3019IndexListViewCell per row. The cell is bound to this page so its command row
 * can reach the form.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
using Xamarin.Forms;
namespace App.GarbeVel.Lanvivex.Form.Wbp3019
{
    public class Wbp3019IndexPage : Function.BillPage.BillIndexPage<Wbp3019,
        Wbp3019AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3019IndexPage(Wbp3019 billForm)
            : base(billForm)
        {
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(
                () =>
                    new Wbp3019IndexListViewCell(this, this.BillForm.Resource)
                    );
        }
    }
}
