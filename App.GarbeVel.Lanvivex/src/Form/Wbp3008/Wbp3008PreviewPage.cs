/*
 * The preview page for Wbp3008 bills, shown as a list. The header uses the 收貨詳情 title with back
 * through BillForm.PageBack, the master block shows K1mf003 and K1mf010, and the summary shows one
 * 已收 row. Each detail row is a Wbp3008PreviewListViewCell, which highlights differing counts and
 * shows the audit row during 稽核中. The command bar is also adjusted for the 稽核 command.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3008;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3008
{
    public class Wbp3008PreviewPage: BillPreviewPage<Wbp3008,
        Wbp3008AppGetResourceOutputModel,Wbik1mf,Wbik1dt, Winton.Lanvivex.Service.Pcl.BillInputModel, 
        Wbw3008OutputModel,Wbp3008AppOnePageOutputModel> 
    {
        public Wbp3008PreviewPage(Wbp3008 billForm) : base(billForm)
        {

        }



        protected override bool IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3008PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }

        protected override View GetPageHeaderBar()
        {

            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3008.收貨詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            AddK1mf003Row(container);
            AddK1mf010Row(container);
            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3008.已收));
            return container;
        }

        /// <summary>
        /// For the 稽核 command, an empty ContentView replaces the base command bar; every other
        /// command gets the base bar unchanged.
        /// </summary>
        protected override View GetPageCommandBar(string command)
        {
            if (command == LanvivexTranslate.Wbp3008.稽核)
            {
                return new ContentView();
            }

            return base.GetPageCommandBar(command);
        }
    }
}
