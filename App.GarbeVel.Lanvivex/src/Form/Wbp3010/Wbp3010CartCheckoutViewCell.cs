/*
 * Checkout row cell for the Wbp3010 cart. The constructor hands the page, form, resource and
 * quantity options to the shared base with true as the last flag. Render then fills the wrapper
 * with the shared name, money and quantity row built from those same values.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3010
{
    public class Wbp3010CartCheckoutViewCell : BillCartCheckoutViewCell<Wbp3010,
        Wbp3010AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Wbp3010AppDetailModel,
        Wbp3010InputModel, Wbp3010OutputModel, Wbp3010AppOnePageOutputModel>
    {
        public Wbp3010CartCheckoutViewCell(Winton.Core.App.IPageHelper page, Wbp3010 billForm, Wbp3010AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            wrapper.AddCheckoutRowNameMoneyQualityView(this, CurrentPage, Resource, Options);
        }
    }
}
