/*
 * Builds the Wbp3019 confirmation page. It shows a header that navigates back through
 * BillForm.PageBack and master rows for K1mf003 and K1mf010. Detail lines are shown in a list
 * view, one Wbp3019PreviewListViewCell each. A summary row labelled with
 * LanvivexTranslate.Wbp3019.已贈送 goes at the end.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Model;

namespace App.GarbeVel.Lanvivex.Form.Wbp3019
{
    public class Wbp3019ConfirmPage : BillConfirmPage<
            Wbp3019
            , Wbp3019AppGetResourceOutputModel
            , Wbik1mf
            , Wbik1dt
            , BillInputModel
            , BillOutputModel
            , BillOnePageModel
        >
    {
        public Wbp3019ConfirmPage(Wbp3019 billForm) : base(billForm)
        {
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3019.贈送詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            AddK1mf003Row(container);
            AddK1mf010Row(container);
            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3019.已贈送));
            return container;
        }

        /// <summary>
        /// Returning true makes the base page show details through GetDataTemplate rather than
        /// another layout.
        /// </summary>
        protected override bool IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3019PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }
    }
}
