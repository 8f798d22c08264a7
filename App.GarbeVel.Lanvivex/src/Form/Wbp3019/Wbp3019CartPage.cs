/*
 * Builds the Wbp3019 cart page. It supplies one list template for detail lines and another for
 * checkout lines. Each template creates a new cell per row, and each cell gets the form, its
 * Resource and a freshly built QualityViewOptions. Every cell's quantity callbacks therefore write
 * back to its own bound item.
 */
using Winton.Core.App;
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3019
{
    public class Wbp3019CartPage : BillCartPage<
            Wbp3019
            , Wbp3019AppGetResourceOutputModel
            , Wbik1mf
            , Wbik1dt
            , BillInputModel
            , BillOutputModel
            , BillOnePageModel
        >
    {
        public Wbp3019CartPage(Wbp3019 billForm) : base(billForm)
        {
        }

        /// <summary>
        /// Carries a task name and data through to the base page unchanged.
        /// </summary>
        public Wbp3019CartPage(Wbp3019 billForm, string taskName, object taskData) : base(billForm, taskName, taskData)
        {
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                // GetQualityOptions is called per cell, so each cell gets its own options object
                // and SetQuality subscription.
                return new Wbp3019CartDetailViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());
            });
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3019CartCheckoutViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());
            });
        }
    }
}
