/*
 * Builds the Wbp3022 index page. Its list template creates a new Wbp3022IndexListViewCell for each
 * row, passing this page and the form's Resource. The cell's command buttons reach the form
 * through page.BillForm.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    public class Wbp3022IndexPage : BillIndexPage<
            Wbp3022
            , Wbp3022AppGetResourceOutputModel
            , Winton.Lanvivex.Service.Model.Wbik1mf
            , Wbw3022Wbik1dt
            , Wbw3022InputModel
            , Wbw3022OutputModel
            , Wbp3022AppOnePageOutputModel
        >
    {
        public Wbp3022IndexPage(Wbp3022 billForm) : base(billForm)
        {
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3022IndexListViewCell(this, BillForm.Resource);
            });
        }
    }
}
