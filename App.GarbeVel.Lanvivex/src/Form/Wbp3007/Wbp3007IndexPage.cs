/*
 * The index page for Wbp3007. Its only override gives the list a template that builds a
 * Wbp3007IndexListViewCell for each row from this page and BillForm.Resource.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3007
{
    public class Wbp3007IndexPage : BillIndexPage<
        Wbp3007, AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3007IndexPage(Wbp3007 billForm) : base(billForm) { }

       

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3007IndexListViewCell(this, BillForm.Resource);
            });
        }
    }
}
