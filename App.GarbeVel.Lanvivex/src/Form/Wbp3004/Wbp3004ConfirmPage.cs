/*
 * The confirm page for Wbp3004 lays out the preview screen. It has a header bar with a back
 * action, master rows for K1mf003, K1mf101 and K1mf010 in that order, detail rows drawn as
 * Wbp3004PreviewListViewCell items, and a closing summary row.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Apos.Service.Pcl.Function;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3004
{
  public class Wbp3004ConfirmPage : BillConfirmPage<Wbp3004, Wbp3004AppGetResourceOutputModel, Wbik1mf, Wbw3004Wbik1dt, BillInputModel<Wbw3004Wbik1dt>, BillOutputModel<Wbik1mf, Wbw3004Wbik1dt>, BillOnePageModel>
  {
    public Wbp3004ConfirmPage(Wbp3004 billForm) : base(billForm)
    {
    }

    protected override View GetPageHeaderBar()
    {
      // The header's back action is BillForm.PageBack.
      return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3004.進貨詳情, BillForm.PageBack);
    }

    protected override View GetMasterView(StackLayout container)
    {
      AddK1mf003Row(container);
      // K1mf101 appears as a preview label row between the K1mf003 and K1mf010 rows.
      ViewHelper.AddPreviewLabelRow(container, BillForm.Resource, "K1mf101", ViewFieldType.TEXT, true, TextColorType.TEXT);
      AddK1mf010Row(container);
      return container;
    }

    protected override bool IsDisplayByListView()
    {
      return true;
    }

    protected override DataTemplate GetDataTemplate()
    {
      return new DataTemplate(() => new Wbp3004PreviewListViewCell(this, BillForm, BillForm.Resource));
    }

    protected override StackLayout GetDetailSummerizeView(StackLayout container)
    {
      // A single summary row built from the resource is appended beneath the details.
      container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3004.已進貨));
      return container;
    }
  }
}
