/*
 * Lays out the confirmation page for this bill. It has a titled header with back navigation, the
 * master fields K1mf003 and K1mf010 in that order, and the detail lines in a list view using the
 * confirm cell. Below them come a summary row and the attachment caption, both taken from this
 * bill's translation entries.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008ConfirmPage : BillConfirmPage<Wbp3008, Wbp3008AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, Wbw3008OutputModel, Wbp3008AppOnePageOutputModel>
    {
        public Wbp3008ConfirmPage(Wbp3008 billForm) : base(billForm)
        {

        }

        protected override View GetPageHeaderBar()
        {
            var result = ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3008.收貨詳情, BillForm.PageBack);

            return (result);
        }

        protected override View GetMasterView(StackLayout container)
        {
            // The call order sets the display order of the master fields in the container.
            AddK1mf003Row(container);
            AddK1mf010Row(container);

            return (container);
        }

        /// <summary>
        /// True makes the base page render the details through GetDataTemplate rather than as
        /// inline views.
        /// </summary>
        protected override bool IsDisplayByListView()
        {
            return (true);
        }

        protected override DataTemplate GetDataTemplate()
        {
            var result = new DataTemplate(() =>
            {
                return (new Wbp3008ConfirmListViewCell(this, BillForm, BillForm.Resource));
            });

            return (result);
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            // Appends to the container supplied by the base page and returns that same instance.
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3008.收貨));

            return (container);
        }

        protected override string GetAttachmentLabel()
        {
            var result = LanvivexTranslate.Wbp3008.收貨憑證;

            return (result);
        }
    }
}
