/*
 * Index page for Wbp3018 bills. The generic index page does the listing, and GetDataTemplate
 * creates a new Wbp3018IndexListViewCell for each row. The cell is bound to this page so it can
 * reach the form for its command buttons.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018;
using Xamarin.Forms;
namespace App.GarbeVel.Lanvivex.Form.Wbp3018
{
    public class Wbp3018IndexPage : Function.BillPage.BillIndexPage<Wbp3018,
        Wbp3018AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3018IndexPage(Wbp3018 billForm)
            : base(billForm)
        {

        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(
                () =>
                    new Wbp3018IndexListViewCell(this, this.BillForm.Resource)
                    );
        }
    }
}
