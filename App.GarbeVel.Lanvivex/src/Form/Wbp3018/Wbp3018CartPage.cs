/*
 * Wires the Wbp3018 cart page to its cell types. The two constructors only forward to the generic
 * cart page, one of them with a task name and data. The two template methods choose
 * Wbp3018CartDetailViewCell for detail rows and Wbp3018CartCheckoutViewCell for checkout rows.
 */
using System;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3018
{
    public class Wbp3018CartPage : Function.BillPage.BillCartPage<
        Wbp3018, Wbp3018AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3018CartPage(Wbp3018 billForm)
            : base(billForm)
        {

        }

        public Wbp3018CartPage(Wbp3018 billForm, String taskName, Object taskData)
            : base(billForm, taskName, taskData)
        {

        }


        protected override DataTemplate GetDataTemplate()
        {
            // Each cell built by the template gets a fresh GetQualityOptions object, so every cell
            // carries its own SetQuality subscription that updates the shared form.
            return new DataTemplate(
                () =>
                    new Wbp3018CartDetailViewCell(this, this.BillForm, this.BillForm.Resource, this.BillForm.GetQualityOptions())
                    );
        }


        protected override DataTemplate GetCheckoutDataTemplate()
        {
            return new DataTemplate(
                () =>
                    new Wbp3018CartCheckoutViewCell(this, this.BillForm, this.BillForm.Resource, this.BillForm.GetQualityOptions())
                    );
        }

    }
}
