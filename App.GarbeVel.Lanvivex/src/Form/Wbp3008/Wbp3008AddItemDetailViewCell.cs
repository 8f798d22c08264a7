/*
 * Renders one candidate line in the add-item list of a Wbp3008 bill. It passes the form's
 * QualityViewOptions and the flag true to the base cell, so quantity edits here run the form's
 * SetQuality handler.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using _ = Winton.Lanvivex.Service.Pcl._;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Model;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008AddItemDetailViewCell : BillCartDetailViewCell<
        global::App.GarbeVel.Lanvivex.Form.Wbp3008.Wbp3008,
        Wbp3008AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbw3008OutputModel,
        Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008AddItemDetailViewCell(IPageHelper page,
            Wbp3008 billForm,            
            Wbp3008AppGetResourceOutputModel res,
            QualityViewOptions options)
            : base(page, billForm, res, options, true)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            // The product name and item number rows go into an inner container. That container is
            // then wrapped together with the image row.
            var wrapper1 = ViewHelper.GetItemRowContainer1();

            // 貨品
            wrapper1.AddItemRow1(Resource, _.Model.Wbik1dt.K1dt002, TextColorType.TEXT, ViewFieldType.TEXT);

            //品號
            wrapper1.AddItemRow1(Resource, _.Model.Wbik1dt.K1dt003, TextColorType.UNACTIVE, ViewFieldType.TEXT);

            wrapper.AddItemImageRows1(wrapper1, CurrentPage);

            // The quantity editor shares Options with the form, so its bounds and cart test match
            // GetOptions.
            var wrapper3 = ViewHelper.GetItemRowUnitPriceWhateverView(Resource, new QualityView(this, CurrentPage, Resource, Options));
            wrapper.Children.Add(wrapper3);
        }
    }
}
