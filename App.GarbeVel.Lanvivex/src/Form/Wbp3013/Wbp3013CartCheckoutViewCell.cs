/*
 * Draws one row of the Wbp3013 checkout list. The constructor passes the page, the form, the
 * resource and the caller's quantity options to the generic checkout cell, with true as the last
 * flag. Render fills the wrapper with the shared name, money and quantity row helper.
 */
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3013
{
    public class Wbp3013CartCheckoutViewCell : Function.BillListViewCell.BillCartCheckoutViewCell<Wbp3013, AppGetResourceOutputModel, Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt, Winton.Lanvivex.Service.Pcl.BillInputModel, Winton.Lanvivex.Service.Pcl.BillOutputModel, Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3013CartCheckoutViewCell(IPageHelper page, Wbp3013 billForm, AppGetResourceOutputModel res, Function.Views.QualityViewOptions options)
            : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            ViewHelper.AddCheckoutRowNameMoneyQualityView(wrapper, this, this.CurrentPage, this.Resource, this.Options);
        }
    }
}
