/*
 * Draws one row of the Wbp3018 checkout list. The constructor forwards the page, the form, the
 * Wbp3018 resource and the caller's quantity options to the generic checkout cell with the flag
 * set to true. Render delegates the whole row to the shared name, money and quantity helper.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3018
{
    public class Wbp3018CartCheckoutViewCell : Function.BillListViewCell.BillCartCheckoutViewCell<Wbp3018, Wbp3018AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt, Winton.Lanvivex.Service.Pcl.BillInputModel, Winton.Lanvivex.Service.Pcl.BillOutputModel, Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3018CartCheckoutViewCell(IPageHelper page, Wbp3018 billForm, Wbp3018AppGetResourceOutputModel res, Function.Views.QualityViewOptions options)
            : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            ViewHelper.AddCheckoutRowNameMoneyQualityView(wrapper, this, this.CurrentPage, this.Resource, this.Options);
        }
    }
}
