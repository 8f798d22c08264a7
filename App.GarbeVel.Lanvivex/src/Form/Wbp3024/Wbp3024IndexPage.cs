/*
 * Query (index) page for Wbp3024 bills. It only supplies the list cell template and leaves the
 * rest of the page to BillIndexPage.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xamarin.Forms;
using Wbik1mf = Winton.Lanvivex.Service.Model.Wbik1mf;
using Wbp3024AppGetResourceOutputModel = Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024.Wbp3024AppGetResourceOutputModel;

namespace App.GarbeVel.Lanvivex.Form.Wbp3024
{
    /// <summary>
    /// 單據查詢
    /// </summary>
    // 對象: Wbp3024IndexPage
    public class Wbp3024IndexPage : BillIndexPage<
        Wbp3024,
        Wbp3024AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3024Wbik1dt,
        Wbp3024InputModel,
        Wbw3024OutputModel,
        BillOnePageModel>
    {
        public Wbp3024IndexPage(Wbp3024 billForm) : base(billForm)
        {
        }

        protected override DataTemplate GetDataTemplate()
        {
            // Each new list cell gets this page, so its command row can reach page.BillForm, and
            // the form's resource for its field rows.
            return new DataTemplate(() =>
            {
                return new Wbp3024IndexListViewCell(this, BillForm.Resource);
            });
        }
    }
}
