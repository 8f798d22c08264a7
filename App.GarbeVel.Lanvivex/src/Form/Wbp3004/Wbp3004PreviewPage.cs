/*
 * Overrides BillPreviewPage's hooks to show a goods receipt. It supplies a 進貨詳情 header whose back
 * action is BillForm.PageBack, master rows for K1mf003, K1mf101 and K1mf010, and line items drawn
 * by Wbp3004PreviewListViewCell. It also adds a 已進貨 summary under the lines.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3004
{
  /// <summary>
  /// Preview of a goods receipt: the same header rows, line cells and summary as the confirm page.
  /// </summary>
  public class Wbp3004PreviewPage : BillPreviewPage<Wbp3004, Wbp3004AppGetResourceOutputModel, Wbik1mf, Wbw3004Wbik1dt, BillInputModel<Wbw3004Wbik1dt>, BillOutputModel<Wbik1mf, Wbw3004Wbik1dt>, BillOnePageModel>
  {
    public Wbp3004PreviewPage(Wbp3004 billForm) : base(billForm)
    {
    }

    protected override View GetPageHeaderBar()
    {
      return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3004.進貨詳情, BillForm.PageBack);
    }

    /// <summary>
    /// The rows are added to the container passed in, and that same container is returned as the
    /// master view.
    /// </summary>
    protected override View GetMasterView(StackLayout container)
    {
      AddK1mf003Row(container);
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
      // Each cell gets this page and BillForm.Resource as read at the moment the cell is created.
      return new DataTemplate(() => new Wbp3004PreviewListViewCell(this, BillForm, BillForm.Resource));
    }

    protected override StackLayout GetDetailSummerizeView(StackLayout container)
    {
      container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3004.已進貨));
      return container;
    }
  }
}
