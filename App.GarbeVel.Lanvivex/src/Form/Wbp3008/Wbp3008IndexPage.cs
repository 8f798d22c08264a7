/*
 * Lists bills of this type. Each row is rendered by the index cell, which receives this page so
 * its buttons can reach the bill form and show alerts. The page reports itself as not newable.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using System;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008IndexPage : BillIndexPage<Wbp3008, Wbp3008AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, Wbw3008OutputModel, Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008IndexPage(Wbp3008 billForm) : base(billForm)
        {

        }

        protected override DataTemplate GetDataTemplate()
        {
            var result = new DataTemplate(() =>
            {
                // Passing this page lets the cell's buttons reach BillForm and call Alert.
                return (new Wbp3008IndexListViewCell(this, BillForm.Resource));
            });

            return (result);
        }

        /// <summary>
        /// Returns false for every call, so the base index page treats this bill type as not
        /// creatable from here.
        /// </summary>
        protected override Boolean IsNewable()
        {
            return (false);
        }
    }
}
