/*
 * Confirm page for a Wbp3018 bill, laid out like Wbp3018PreviewPage. The header uses the Wbp3018
 * 試吃詳情 translation entry and goes back through the form's PageBack. The master section shows
 * K1mf003 and K1mf010, and the detail summary uses the 已試吃 entry. Detail rows are
 * Wbp3018PreviewListViewCell cells.
 */
using System;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3018
{
    public class Wbp3018ConfirmPage : Function.BillPage.BillConfirmPage<
        Wbp3018, Wbp3018AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3018ConfirmPage(Wbp3018 billForm)
            : base(billForm)
        {
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3018.試吃詳情, this.BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            // The rows are added in this order into the container the base page supplies, and the
            // same container is returned.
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
            // Each call builds a new cell bound to the form's current Resource.
            return new DataTemplate(
                () =>
                    new Wbp3018PreviewListViewCell(this, this.BillForm, this.BillForm.Resource)
                    );
        }
    }
}
