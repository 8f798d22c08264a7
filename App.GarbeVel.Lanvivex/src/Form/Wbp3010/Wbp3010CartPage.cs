/*
 * Cart page for the Wbp3010 form. It reports the cart as not clearable and supplies two cell
 * templates, one for detail rows and one for checkout rows. Each template calls GetQualityOptions
 * once per created cell, so every cell gets its own options object, and its handlers all update
 * the same form.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3010
{
    public class Wbp3010CartPage : BillCartPage<
        Wbp3010,
        Wbp3010AppGetResourceOutputModel,
        Wbik1mf, Wbp3010AppDetailModel,
        Wbp3010InputModel, Wbp3010OutputModel,
        Wbp3010AppOnePageOutputModel>
    {
        public Wbp3010CartPage(Wbp3010 billForm) : base(billForm)
        {
        }

        public Wbp3010CartPage(Wbp3010 billForm, string taskName, object taskData) : base(billForm, taskName, taskData)
        {
        }

        protected override bool IsCartClearable()
        {
            // This matches Wbp3010.ClearCart, which has an empty body.
            return false;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3010CartDetailViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());
            });
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3010CartCheckoutViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());
            });
        }
    }
}
