/*
 * Builds the Wbp3002 cart page by giving the shared cart page two cell templates, one for detail
 * lines and one for checkout rows. Each template creates a new cell with its own options from
 * BillForm.GetQualityOptions, so every cell edits lines through the form's SetQuality handler.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3002
{
    public class Wbp3002CartPage : BillCartPage<
        Wbp3002,
        Wbp3002AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf,
        Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3002CartPage(Wbp3002 billForm) : base(billForm)
        {
        }

        /// <summary>
        /// Passes taskName and taskData to the base page unchanged.
        /// </summary>
        public Wbp3002CartPage(Wbp3002 billForm, string taskName, object taskData) : base(billForm, taskName, taskData)
        {
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3002CartDetailViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());
            });
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3002CartCheckoutViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());
            });
        }
    }
}
