/*
 * Builds the Wbp3022 preview page. It shows a header that goes back through BillForm.PageBack. The
 * master rows are K1mf003, K1mf004, a preview label row for K1mf101, and K1mf010. Detail lines are
 * listed with Wbp3022PreviewListViewCell, followed by a summary row labelled
 * LanvivexTranslate.Wbp3022.已採購. Commands are handled exactly as in the base page.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    public class Wbp3022PreviewPage : BillPreviewPage<
            Wbp3022
            , Wbp3022AppGetResourceOutputModel
            , Winton.Lanvivex.Service.Model.Wbik1mf
            , Wbw3022Wbik1dt
            , Wbw3022InputModel
            , Wbw3022OutputModel
            , Wbp3022AppOnePageOutputModel
        >
    {
        public Wbp3022PreviewPage(Wbp3022 billForm) : base(billForm)
        {
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3022.採購詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            AddK1mf003Row(container);
            AddK1mf004Row(container);
            // K1mf101 is added directly through ViewHelper, since the base page's row helpers are
            // used only for K1mf003, K1mf004 and K1mf010.
            ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, "K1mf101", ViewFieldType.TEXT, true, TextColorType.TEXT);
            AddK1mf010Row(container);
            return container;
        }

        protected override Task<bool> OnCommand(string title)
        {
            // Passes the command title straight to the base page and returns its result unchanged.
            return base.OnCommand(title);
        }

        protected override bool IsDisplayByListView()
        {
            // Returning true makes the base page show details through the template from
            // GetDataTemplate.
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() => {
                return new Wbp3022PreviewListViewCell(this, BillForm, BillForm.Resource);
            });
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3022.已採購));
            return container;
        }
    }
}
