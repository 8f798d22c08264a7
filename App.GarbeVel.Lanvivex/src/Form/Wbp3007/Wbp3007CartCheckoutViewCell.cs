/*
 * A checkout-list cell for the Wbp3007 form. Its only override, Render, fills the wrapper with a
 * name, money and quality-editor row built by ViewHelper. That row uses the page, the resource and
 * the QualityViewOptions that Wbp3007CartPage passes in from GetQualityOptions.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3007
{
    public class Wbp3007CartCheckoutViewCell : BillCartCheckoutViewCell<Wbp3007, AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3007CartCheckoutViewCell(IPageHelper page, Wbp3007 billForm, AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            ViewHelper.AddCheckoutRowNameMoneyQualityView(wrapper, this, CurrentPage, Resource, Options);
        }
    }
}
