/*
 * Preview page for this bill type. It shows a header, master fields, and a list of detail,
 * promotion and free items drawn with the preview cell. It ends with a summary row and, when a
 * command is given, a command bar with the total amount.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using System.Collections.Generic;
using System.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex2.Service.Form.Bill3001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001
{
    public class Wbp3001PreviewPage : Function.BillPage.BillPreviewPage<
        Wbp3001,
        Wbp3001AppGetResourceOutputModel,
        Wbw3001Wbik1mf,
        Wbw3001Wbik1dt,
        Wbw3001InputModel,
        Wbw3001OutputModel,
        Wbp3001AppOnePageOutputModel>
    {
        public Wbp3001PreviewPage(Wbp3001 billForm) : base(billForm)
        {

        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3001.叫貨詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            // Master rows are added in display order: K1mf003 and K1mf004 first, then three label
            // rows, then K1mf010.
            AddK1mf003Row(container);
            AddK1mf004Row(container);

            container.AddPreviewLabelRow(BillForm.Resource, nameof(Wbw3001Wbik1mf.K1mf113));
            container.AddPreviewLabelRow(BillForm.Resource, nameof(Wbw3001Wbik1mf.K1mf112));
            container.AddPreviewLabelRow(BillForm.Resource, nameof(Wbw3001Wbik1mf.K1mf104));
            
            AddK1mf010Row(container);

            return container;
        }

        /// <summary>
        /// 明細之後列出購買的促銷品與獲得的贈品
        /// </summary>
        protected override IEnumerable<Wbw3001Wbik1dt> GetPreviewItems()
        {
            // The order is kept: base detail items, then promotion orders, then free orders.
            // Concat is lazy, so the form is read when the list enumerates.
            return base.GetPreviewItems().Concat(BillForm.GetPromoOrders()).Concat(BillForm.GetFreeOrders());
        }

        protected override bool IsDisplayByListView()
        {
            // True makes the base render the items through the ListView and GetDataTemplate below.
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3001PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            // The form builds the summary row; false is passed through as its first argument.
            return BillForm.CreateSummerizeRow(false, container);
        }

        protected override View GetPageCommandBar(string command)
        {
            // An empty or missing command yields an empty ContentView, so no command bar appears.
            if (command.HasValue())
            {
                return ViewHelper.GetPageCommandBar2(BillForm.Resource, command, param =>
                {
                    // The bar's parameter is ignored; the captured command string is what gets
                    // passed to OnCommand.
                    return OnCommand(command);
                }, BillForm.CreateTotalAmount());
            }

            return new ContentView();
        }
    }
}
