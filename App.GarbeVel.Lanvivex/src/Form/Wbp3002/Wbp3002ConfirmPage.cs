/*
 * Sets up the Wbp3002 confirm page on top of the shared confirm page. Detail lines are shown in a
 * list view using the preview cell. The header carries the 報廢詳情 text, with BillForm.PageBack as
 * the back action. The master section adds the K1mf003 and K1mf010 rows, and the summary adds one
 * row with the 已報廢 text.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3002
{
    public class Wbp3002ConfirmPage : BillConfirmPage<
                Wbp3002,
                Wbp3002AppGetResourceOutputModel,
                Winton.Lanvivex.Service.Model.Wbik1mf,
                Winton.Lanvivex.Service.Model.Wbik1dt,
                Winton.Lanvivex.Service.Pcl.BillInputModel,
                Winton.Lanvivex.Service.Pcl.BillOutputModel,
                Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3002ConfirmPage(Wbp3002 billForm) : base(billForm)
        {
        }

        /// <summary>
        /// Always true here, which selects list view display in the base page; the cells come from
        /// GetDataTemplate below.
        /// </summary>
        protected override bool IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3002PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3002.報廢詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {

            // The rows are appended in this order, so K1mf003 appears above K1mf010; the same
            // container that was passed in is returned.
            AddK1mf003Row(container);
            AddK1mf010Row(container);
             
            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3002.已報廢));
            return container;
        }
    }
}
