/*
 * Confirmation page for Wbp3010 bills. It shows details in a list view built from
 * Wbp3010PreviewListViewCell. Its header returns through the form's PageBack, and the master
 * section shows K1mf011, K1mf004 and K1mf010.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3010
{
    public class Wbp3010ConfirmPage : BillConfirmPage<
        global::App.GarbeVel.Lanvivex.Form.Wbp3010.Wbp3010,
        Wbp3010AppGetResourceOutputModel,
        Wbik1mf,
        Wbp3010AppDetailModel,
        Wbp3010InputModel,
        Wbp3010OutputModel,
        Wbp3010AppOnePageOutputModel>
    {
        public Wbp3010ConfirmPage(Form.Wbp3010.Wbp3010 billForm) : base(billForm)
        {
        }

        protected override bool IsDisplayByListView()
        {
            // Returning true makes the base page use GetDataTemplate for the detail lines.
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() => new Wbp3010PreviewListViewCell(this, BillForm, BillForm.Resource));
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3010.撥入詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            // K1mf011 is added first, so it appears above the K1mf004 and K1mf010 rows.
            ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, nameof(Wbik1mf.K1mf011), ViewFieldType.TEXT, true, TextColorType.TEXT);

            AddK1mf004Row(container, null);

            AddK1mf010Row(container);

            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            // Adds a summary row labelled with LanvivexTranslate.Wbp3010.撥入 to the given container
            // and returns it.
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3010.撥入));

            return container;
        }
    }
}
