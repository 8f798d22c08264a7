/*
 * Preview page for a Wbp3011 bill, shown as a list of Wbp3011PreviewListViewCell rows under a
 * header titled 退回詳情 whose back action is BillForm.PageBack. The master area adds the K1mf003 and
 * K1mf010 rows to the given container, and the detail summary adds one summary row. When the page
 * command equals the 核定 translation, an empty ContentView replaces the command bar; any other
 * command uses the base bar.
 */
using App.GarbeVel.Lanvivex;
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Core;
using Winton.Core.App;
using Winton.Core.Base;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3011;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3011
{
    public class Wbp3011PreviewPage : BillPreviewPage<
        Wbp3011,
        Wbp3011AppGetResourceOutputModel,
        Wbik1mf, Wbik1dt,
        BillInputModel, BillOutputModel, Wbp3011AppOnePageOutputModel>
    {
        public Wbp3011PreviewPage(Wbp3011 billForm) : base(billForm)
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
                return new Wbp3011PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3011.退回詳情,
                                    BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            AddK1mf003Row(container);
            AddK1mf010Row(container);
            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3011.退回));
            return container;
        }

        protected override View GetPageCommandBar(string command)
        {
            // The index cell's 核定 button passes this same text to ToPreview, so that path opens
            // the preview with no command bar.
            if (command == LanvivexTranslate.Wbp3011.核定)
            {
                return new ContentView();
            }
            return base.GetPageCommandBar(command);
        }
    }
}
