/*
 * Renders one line of the Wbp3008 checkout list as a single row. The row holds the name, the money
 * and a quantity editor driven by the same QualityViewOptions the form supplies.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008CartCheckoutViewCell : BillCartCheckoutViewCell<
        global::App.GarbeVel.Lanvivex.Form.Wbp3008.Wbp3008,
        Wbp3008AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbw3008OutputModel,
        Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008CartCheckoutViewCell(
            IPageHelper page,
            Wbp3008 billForm,
            Wbp3008AppGetResourceOutputModel res,
            QualityViewOptions options)
            : base(page, billForm, res, options,  true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            // The whole cell is this one row; the editor receives this cell, the page, Resource
            // and Options.
            wrapper.AddCheckoutRowNameMoneyQualityView(this, CurrentPage, Resource, Options);
        }
    }
}
