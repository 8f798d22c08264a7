/*
 * Renders one Wbp3019 cart line in the checkout list. It passes true to the base cell. Render
 * hands all layout to ViewHelper.AddCheckoutRowNameMoneyQualityView, using the quantity options
 * built by the form's GetQualityOptions. Quantity edits made here therefore go through the same
 * SetQuality handler that updates K1dt202 and refreshes checkout.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
using Winton.Core.App;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3019
{
    public class Wbp3019CartCheckoutViewCell : BillCartCheckoutViewCell<
        Wbp3019
        , Wbp3019AppGetResourceOutputModel
        , Wbik1mf
        , Wbik1dt
        , BillInputModel
        , BillOutputModel
        , BillOnePageModel
    >
    {
        public Wbp3019CartCheckoutViewCell(IPageHelper page, Wbp3019 billForm, Wbp3019AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            ViewHelper.AddCheckoutRowNameMoneyQualityView(wrapper, this, CurrentPage, Resource, Options);
        }
    }
}
