/*
 * Index page for this bill type. It plugs the form into the generic bill index base, turns off
 * creating new bills from the list, and supplies a template that builds one index cell per row.
 * Each cell is given this page and the form's resource, so its buttons can call back into the
 * form.
 */
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex2.Service.Form.Bill3001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001
{
    public class Wbp3001IndexPage : Function.BillPage.BillIndexPage<
        Wbp3001,
        Wbp3001AppGetResourceOutputModel,
        Wbw3001Wbik1mf,
        Wbw3001Wbik1dt,
        Wbw3001InputModel,
        Wbw3001OutputModel,
            Wbp3001AppOnePageOutputModel>
    {
        public Wbp3001IndexPage(Wbp3001 billForm) : base(billForm)
        {

        }

        /// <summary>
        /// Returning false tells the base page that new bills cannot be started from this list.
        /// </summary>
        protected override bool IsNewable()
        {
            return false;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3001IndexListViewCell(this, BillForm.Resource);
            });
        }
    }
}
