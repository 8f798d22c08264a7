/*
 * Confirm page for the Wbp3022 form. It shows a header bar with a back action, master rows for
 * K1mf003, K1mf004, K1mf101 and K1mf010 in that order, the detail lines in a list view with
 * Wbp3022PreviewListViewCell, and a summary row labelled 已採購. The base BillConfirmPage calls these
 * overrides to build the page.
 */
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.ViewModels;

namespace App.GarbeVel.Lanvivex.Form.Wbp3022
{
    public class Wbp3022ConfirmPage
        : BillConfirmPage
        <Wbp3022,
        Wbp3022AppGetResourceOutputModel,
        Wbik1mf,
        Wbw3022Wbik1dt,
        Wbw3022InputModel,
        Wbw3022OutputModel,
        Wbp3022AppOnePageOutputModel>
    {
        public Wbp3022ConfirmPage(
                Wbp3022 billForm)
            : base(
                  billForm)
        {
        }
        protected override View GetPageHeaderBar()
        {
            // The back action is the form's PageBack, so leaving this page goes through the form's
            // own navigation.
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3022.採購詳情, BillForm.PageBack);
        }
        protected override View GetMasterView(StackLayout container)
        {
            // The rows appear in the order they are added to the given container, which is
            // returned so the base page can place it.
            this.AddK1mf003Row(container);
            this.AddK1mf004Row(container);
            ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, nameof(Wbik1mf.K1mf101), ViewFieldType.TEXT);
            this.AddK1mf010Row(container);
            return container;
        }

        protected override bool IsDisplayByListView()
        {
            // Returning true makes the details render through GetDataTemplate below.
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() => new Wbp3022PreviewListViewCell(this, BillForm, BillForm.Resource));
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            // Adds one summary row to the caller's container and returns that same container.
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3022.已採購));
            return container;
        }
    }
}
