/*
 * The cart page for the Wbp3007 form. It supplies the two list templates: detail rows get a
 * Wbp3007CartDetailViewCell and checkout rows get a Wbp3007CartCheckoutViewCell. Both cell kinds
 * are built from the form and its Resource.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3007
{
    public class Wbp3007CartPage : BillCartPage<
        Wbp3007,AppGetResourceOutputModel,Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {

        public Wbp3007CartPage(Wbp3007 billForm) : base(billForm) { }
        public Wbp3007CartPage(Wbp3007 billForm, string taskName, object taskData) :base(billForm, taskName, taskData)
        {
           
        }


        protected override DataTemplate GetDataTemplate()
        {
            // GetQualityOptions is called inside the template, so every created cell gets its own
            // options object with its own SetQuality handler.
            return new DataTemplate(() =>
            {
                return new Wbp3007CartDetailViewCell(this, BillForm, BillForm.Resource,BillForm.GetQualityOptions());
            });
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3007CartCheckoutViewCell(this, BillForm, BillForm.Resource,BillForm.GetQualityOptions());
            });
        }

       
    }
}
