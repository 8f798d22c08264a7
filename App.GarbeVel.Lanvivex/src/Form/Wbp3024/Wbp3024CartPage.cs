/*
 * Supplies the Wbp3024 cart page's list templates and body height to the generic BillCartPage
 * base. The item template builds a Wbp3024CartDetailViewCell and the checkout template builds a
 * Wbp3024CartCheckoutViewCell. Both cells get this page, the bill form, its Resource and the
 * form's GetQualityOptions when each cell is created. The body height grows with the bill form's
 * CheckoutItems count.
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
    public class Wbp3024CartPage : BillCartPage<
        Wbp3024,
        Wbp3024AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3024Wbik1dt,
        Wbp3024InputModel,
        Wbw3024OutputModel,
        BillOnePageModel>
    {
        public Wbp3024CartPage(Wbp3024 billForm) : base(billForm)
        {
        }

        /// <summary>
        /// The task name and task data go to the base unchanged, and this class does not use them.
        /// </summary>
        public Wbp3024CartPage(Wbp3024 billForm, string taskName, object taskData) : base(billForm, taskName, taskData)
        {
        }


        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                // A new detail cell is built for each item, with the form's quality options.
                return new Wbp3024CartDetailViewCell(this, BillForm, BillForm.Resource, this.BillForm.GetQualityOptions());
            });
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            return new DataTemplate(() =>
            {
                // The checkout cell gets the same arguments as the detail cell, so both share the
                // form's Resource and quality options.
                return new Wbp3024CartCheckoutViewCell(this, BillForm, BillForm.Resource, this.BillForm.GetQualityOptions());
            });
        }

        /// <summary>
        /// The cart body height is 80 per checkout item. For example, 3 items give 240, and an
        /// empty cart gives 0.
        /// </summary>
        protected override double GetCartViewBodyHeight()
        {
            return BillForm.CheckoutItems.Count * 80;
        }
    }
}
