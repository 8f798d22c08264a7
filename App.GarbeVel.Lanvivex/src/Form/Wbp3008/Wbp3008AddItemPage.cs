/*
 * Hosts the item-picking list for the inspection bill and binds each row to a
 * Wbp3008AddItemDetailViewCell built from the owning Wbp3008 form's Resource. Quantities typed
 * into those rows go through the form's SetQuality handler, so K1dt104, K1dt202 and the checkout
 * totals are recalculated on each edit.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xamarin.Forms;
using _ = Winton.Lanvivex.Service.Pcl._;
using Winton.Lanvivex.Service.Model;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    /// <summary>
    /// Page for picking items into the inspection bill.
    /// </summary>
    public class Wbp3008AddItemPage : BillAddItemPage<
        global::App.GarbeVel.Lanvivex.Form.Wbp3008.Wbp3008,
        Wbp3008AppGetResourceOutputModel,
        Wbik1mf,
        Wbik1dt,
        BillInputModel,
        Wbw3008OutputModel,
        Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008AddItemPage(Form.Wbp3008.Wbp3008 billForm) : base(billForm)
        {
        }

        /// <summary>
        /// Passes taskName and taskData straight to the base page; nothing in this class reads
        /// them.
        /// </summary>
        public Wbp3008AddItemPage(
            Form.Wbp3008.Wbp3008 billForm,
            string taskName,
            object taskData) : base(billForm, taskName, taskData)
        {
        }

        protected override DataTemplate GetDataTemplate()
        {
            // Every cell gets fresh plain options, so there is no mismatch coloring while picking.
            return new DataTemplate(() => new Wbp3008AddItemDetailViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptionsNewPage()));
        }
    }
}
