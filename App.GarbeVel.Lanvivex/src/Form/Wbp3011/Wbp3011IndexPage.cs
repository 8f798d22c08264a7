using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3011;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3011
{
    /// <summary>
    /// Index list for goods-return bills; every row uses Wbp3011IndexListViewCell with the form's
    /// shared resource.
    /// </summary>
    public class Wbp3011IndexPage : BillIndexPage<
            Wbp3011,
        Wbp3011AppGetResourceOutputModel,
        Wbik1mf, Wbik1dt,
        BillInputModel, BillOutputModel, Wbp3011AppOnePageOutputModel>
    {
        public Wbp3011IndexPage(Wbp3011 billForm) : base(billForm)
        {
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                // The template runs once per created cell, so each cell gets the page and the
                // resource that is current at that moment.
                return new Wbp3011IndexListViewCell(this, BillForm.Resource);
            });
        }
    }
}
