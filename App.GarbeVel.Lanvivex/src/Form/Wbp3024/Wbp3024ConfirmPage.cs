/*
 * Confirmation page for a Wbp3024 bill. It supplies the parts the generic BillConfirmPage asks
 * for: a header titled 退貨詳情 whose back action calls BillForm.PageBack, and a master section with
 * K1mf003, K1mf101 and K1mf010. It also adds a summary row labelled 已退貨. Detail rows are shown in
 * a ListView, and each cell is built as a Wbp3024PreviewListViewCell.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using System;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xamarin.Forms;
using Wbik1mf = Winton.Lanvivex.Service.Model.Wbik1mf;
using Wbp3024AppGetResourceOutputModel = Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024.Wbp3024AppGetResourceOutputModel;

namespace App.GarbeVel.Lanvivex.Form.Wbp3024
{
    /// <summary>
    /// 單據確認畫面
    /// </summary>
    // 對象: Wbp3024ConfirmPage
    public class Wbp3024ConfirmPage : BillConfirmPage<
        Wbp3024,
        Wbp3024AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3024Wbik1dt,
        Wbp3024InputModel,
        Wbw3024OutputModel,
        BillOnePageModel>
    {
        public Wbp3024ConfirmPage(Wbp3024 billForm) : base(billForm)
        {
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3024.退貨詳情, new System.EventHandler(BillForm.PageBack));
        }

        protected override View GetMasterView(StackLayout container)
        {
            // 單號 (K1mf003)
            AddK1mf003Row(container);
            // 廠商 (K1mf101)
            ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, "K1mf101", addRowFrameLine: true);
            // 備注 (K1mf010)
            AddK1mf010Row(container);
            return container;
        }

        /// <summary>
        /// The container passed in is returned with the summary row appended.
        /// </summary>
        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3024.已退貨));
            return container;
        }

        protected override bool IsDisplayByListView()
        {
            // Returning true makes the base page use GetDataTemplate for the detail rows.
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            // The factory builds a new preview cell each time the ListView asks for one, and every
            // cell shares this page, the form and its resource.
            return new DataTemplate(() =>
            {
                return new Wbp3024PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }
    }
}
