/*
 * Preview page for a Wbp3019 bill. The header uses the Wbp3019 贈送詳情 translation entry and
 * navigates back through the form's PageBack. The master section lists K1mf003 and then K1mf010,
 * and the detail summary uses the 已贈送 entry. Every detail row is a Wbp3019PreviewListViewCell,
 * with IsDisplayByListView answering true.
 */
using System;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3019
{
    public class Wbp3019PreviewPage : Function.BillPage.BillPreviewPage<
        Wbp3019, Wbp3019AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3019PreviewPage(Wbp3019 billForm)
            : base(billForm)
        {
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3019.贈送詳情, this.BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            // Rows are appended in this order to the container the base page passes in, and that
            // container is returned.
            this.AddK1mf003Row(container);
            this.AddK1mf010Row(container);
            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(base.BillForm.Resource, LanvivexTranslate.Wbp3019.已贈送));
            return container;
        }

        protected override Boolean IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            // Each call creates a new cell bound to the form's current Resource.
            return new DataTemplate(
                () =>
                    new Wbp3019PreviewListViewCell(this, this.BillForm, this.BillForm.Resource)
                    );
        }
    }
}
