/*
 * Preview page for a Wbp3018 bill. The header uses the Wbp3018 試吃詳情 translation entry and goes
 * back through the form's PageBack. The master section shows K1mf003 and then K1mf010. The detail
 * summary uses the 已試吃 entry. Every detail row is a Wbp3018PreviewListViewCell, and
 * IsDisplayByListView returns true.
 */
using System;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3018
{
    public class Wbp3018PreviewPage : Function.BillPage.BillPreviewPage<
        Wbp3018, Wbp3018AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3018PreviewPage(Wbp3018 billForm)
            : base(billForm)
        {
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3018.試吃詳情, this.BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            // Both rows go into the container the base page supplies, in this order, and that
            // container is returned unchanged otherwise.
            this.AddK1mf003Row(container);
            this.AddK1mf010Row(container);
            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(base.BillForm.Resource, LanvivexTranslate.Wbp3018.已試吃));
            return container;
        }

        protected override Boolean IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            // A new cell is built for each row and bound to the form's current Resource.
            return new DataTemplate(
                () =>
                    new Wbp3018PreviewListViewCell(this, this.BillForm, this.BillForm.Resource)
                    );
        }
    }
}
