/*
 * Supplies the list cell for each checkout row of the Wbp3002 cart. It passes the form, the
 * resource and that cell's value options to the shared base cell, and renders the row through
 * ViewHelper.AddCheckoutRowNameMoneyQualityView.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3002
{
    public class Wbp3002CartCheckoutViewCell : BillCartCheckoutViewCell<
        Wbp3002,
        Wbp3002AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf,
        Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3002CartCheckoutViewCell(IPageHelper page, Wbp3002 billForm, Wbp3002AppGetResourceOutputModel res, QualityViewOptions options)
            : base(page, billForm, res, options, true)
        {

        }

        protected override void Render(StackLayout wrapper)
        {
            // Options is the object from GetQualityOptions, so an edit made in this row goes
            // through the form's SetQuality handler.
            ViewHelper.AddCheckoutRowNameMoneyQualityView(wrapper, this, CurrentPage, Resource, Options);
        }
    }
}
