/*
 * Shows one incoming transfer read-only, with a header bar, a master block of K1mf fields, item
 * rows drawn by Wbp3010PreviewListViewCell, and a transfer summary row. It mirrors
 * Wbp3010ConfirmPage almost line for line, so a change to the shared row cell or summary row
 * affects both screens.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Xamarin.Forms;
using _ = Winton.Lanvivex.Service.Pcl._;
using App.GarbeVel.Lanvivex.Function.Views;
using Newtonsoft.Json;
using Winton.Core;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010;
using Winton.Lanvivex.Service.Model;

namespace App.GarbeVel.Lanvivex.Form.Wbp3010
{
    /// <summary>
    /// Preview of a transfer before confirmation, sharing its row cell with the confirm page.
    /// </summary>
    public class Wbp3010PreviewPage : BillPreviewPage<
        global::App.GarbeVel.Lanvivex.Form.Wbp3010.Wbp3010,
        Wbp3010AppGetResourceOutputModel,
        Wbik1mf,
        Wbp3010AppDetailModel,
        Wbp3010InputModel,
        Wbp3010OutputModel,
        Wbp3010AppOnePageOutputModel>
    {
        public Wbp3010PreviewPage(Form.Wbp3010.Wbp3010 billForm) : base(billForm)
        {
        }

        /// <summary>
        /// Returning true pairs with GetDataTemplate below; the confirm page returns the same
        /// value, which keeps both screens on one row layout.
        /// </summary>
        protected override bool IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            // Each row gets a new cell because each cell keeps its own K1dt102 label reference,
            // which SetExtendStyle recolors per item.
            return new DataTemplate(() => new Wbp3010PreviewListViewCell(this, BillForm, BillForm.Resource));
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3010.撥入詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, nameof(Wbik1mf.K1mf011), ViewFieldType.TEXT, true, TextColorType.TEXT);

            // The preview shows K1mf003 in addition to the confirm page's rows.
            AddK1mf003Row(container);
            AddK1mf004Row(container);
            AddK1mf010Row(container);

            return container;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            // The summary uses the same 撥入 label as the confirm page and the index card's summary
            // row.
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3010.撥入));

            return container;
        }
    }
}
