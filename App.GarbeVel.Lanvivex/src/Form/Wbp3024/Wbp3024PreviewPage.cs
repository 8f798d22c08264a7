/*
 * Builds the Wbp3024 preview page on the BillPreviewPage base. The page has a header with the
 * return-details title, whose back action is BillForm.PageBack. Below it come a master view of
 * bill number, vendor and remark, a returned-quantity summary row, and a ListView of detail rows.
 * Each override matches Wbp3024ConfirmPage, except that the summary and the template read Resource
 * through this.BillForm.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xamarin.Forms;
using Wbik1mf = Winton.Lanvivex.Service.Model.Wbik1mf;
using Wbp3024AppGetResourceOutputModel = Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024.Wbp3024AppGetResourceOutputModel;
using Wbw3024OutputModel = Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024.Wbw3024OutputModel;
using Wbw3024Wbik1dt = Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024.Wbw3024Wbik1dt;

namespace App.GarbeVel.Lanvivex.Form.Wbp3024
{
    // 對象: Wbp3024PreviewPage
    public class Wbp3024PreviewPage : BillPreviewPage<
         Wbp3024,
         Wbp3024AppGetResourceOutputModel,
         Wbik1mf,
         Wbw3024Wbik1dt,
         Wbp3024InputModel,
         Wbw3024OutputModel,
         BillOnePageModel>
    {
        /// <summary>
        /// The bill form goes to the base, which provides the BillForm that every override below
        /// reads.
        /// </summary>
        public Wbp3024PreviewPage(Wbp3024 billForm) : base(billForm)
        {
        }

        protected override View GetPageHeaderBar()
        {
            // The header and master rows match Wbp3024ConfirmPage.
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3024.退貨詳情, new System.EventHandler(BillForm.PageBack));
        }

        /// <summary>
        /// The master view shows the bill number, vendor and remark, the same as on the confirm
        /// page.
        /// </summary>
        protected override View GetMasterView(StackLayout container)
        {
            // 單號 (K1mf003)
            AddK1mf003Row(container);
            // 廠商 (K1mf101)
            ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, "K1mf101", addRowFrameLine: true);
            // 備注 (K1mf010)
            AddK1mf010Row(container);
            // The container passed in is returned with the rows appended; no new view is created.
            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            // The summary row uses the returned-quantity caption.
            container.Children.Add(ViewHelper.GetSummerizeRow2(this.BillForm.Resource, LanvivexTranslate.Wbp3024.已退貨));
            return container;
        }

        /// <summary>
        /// True makes the details render as a ListView that uses the template from GetDataTemplate.
        /// </summary>
        protected override bool IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            // Each row uses Wbp3024PreviewListViewCell.
            return new DataTemplate(() =>
            {
                // No quality options are passed, because the preview cell's constructor takes
                // none.
                return new Wbp3024PreviewListViewCell(this, BillForm, this.BillForm.Resource);
            });
        }
    }
}
