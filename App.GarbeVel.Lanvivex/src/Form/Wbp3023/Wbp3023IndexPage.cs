/*
 * Index page for Wbp3023 bills that takes all its behaviour from BillIndexPage except the list
 * item template, which renders each entry with Wbp3023IndexListViewCell.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Core.App;
using Winton.Core.Base;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3023
{
    public class Wbp3023IndexPage : BillIndexPage<Wbp3023, Wbp3023AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt, Wbw3023InputModel, BillOutputModel<Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt>, BillOnePageModel>
    {
        public Wbp3023IndexPage(Wbp3023 billForm) : base(billForm)
        {

        }

        protected override DataTemplate GetDataTemplate()
        {
            // Each call of the factory makes a new cell, giving it this page, whose BillForm the
            // cell uses to build its command buttons.
            return new DataTemplate(() =>
             {
                 return new Wbp3023IndexListViewCell(this, BillForm.Resource);
             });
        }
    }
}
