/*
 * Cart page for the Wbp3022 form: it supplies the cell templates for the item list and the
 * checkout list and the height of the cart body. Both constructors only forward to BillCartPage,
 * one of them with a task name and task data.
 */
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.ViewModels;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    public class Wbp3022CartPage
       : BillCartPage
        <Wbp3022,
        Wbp3022AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3022Wbik1dt,
        Wbw3022InputModel,
        Wbw3022OutputModel,
        Wbp3022AppOnePageOutputModel>
    {
        public Wbp3022CartPage(
                Wbp3022 billForm)
            : base(
                  billForm)
        {
        }
        public Wbp3022CartPage(
                    Wbp3022 billForm,
                    string taskName,
                    object taskData)
            : base(
                  billForm,
                  taskName,
                  taskData)
        {
        }

        protected override DataTemplate GetDataTemplate()
        {
            // Each created cell gets fresh options from GetQualityOptions, so cart editing goes
            // through the K1dt101 editor and its unit conversion, not the K1dt110 one.
            return new DataTemplate(() => new Wbp3022CartDetailViewCell(this, this.BillForm, this.BillForm.Resource, this.BillForm.GetQualityOptions()));
        }
        protected override DataTemplate GetCheckoutDataTemplate()
        {
            return new DataTemplate(() => new Wbp3022CartCheckoutViewCell(this, this.BillForm, this.BillForm.Resource, this.BillForm.GetQualityOptions()));
        }
        protected override double GetCartViewBodyHeight()
        {
            // Reserves 80 units per checkout line; three lines give 240, and an empty list gives
            // 0.
            return this.BillForm.CheckoutItems.Count * 80;
        }
    }
}
