/*
 * The preview page for Wbp3007, set up the same way as Wbp3007ConfirmPage. It uses list display, a
 * 生產詳情 header with back through BillForm.PageBack, and K1mf003 and K1mf010 master rows. It also
 * adds a 已生產 summary row and uses Wbp3007PreviewListViewCell for each detail row.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3007
{
    public class Wbp3007PreviewPage : BillPreviewPage<Wbp3007, 
        AppGetResourceOutputModel,Wbik1mf,Wbik1dt, 
        BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3007PreviewPage(Wbp3007 billForm) : base(billForm) { }
        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3007.生產詳情, BillForm.PageBack);
        }


        protected override View GetMasterView(StackLayout container)
        {
            AddK1mf003Row(container);
            AddK1mf010Row(container);
            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3007.已生產));
            return container;
        }

        protected override bool IsDisplayByListView()
        {
            return true;
        }

        /// <summary>
        /// The list builds a new cell for each row, and the cell reads the form's Resource itself.
        /// </summary>
        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3007PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }
    }
}
