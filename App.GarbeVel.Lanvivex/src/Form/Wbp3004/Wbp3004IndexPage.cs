/*
 * Supplies the row template for the goods receipt list, while BillIndexPage handles the rest of
 * the page. Each row is built from BillForm.Resource when the template creates a cell. It holds a
 * state row with the K1mf003 date, then rows for K1mf101, K1mf100 and K1mf010, a separator, a
 * summary captioned 已進貨 and the default command buttons.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3004
{
  /// <summary>
  /// List page of goods receipts; each row shows the date and state, supplier, bill number, note,
  /// the received summary and the default commands.
  /// </summary>
  public class Wbp3004IndexPage : BillIndexPage<Wbp3004, Wbp3004AppGetResourceOutputModel, Wbik1mf, Wbw3004Wbik1dt, BillInputModel<Wbw3004Wbik1dt>, BillOutputModel<Wbik1mf, Wbw3004Wbik1dt>, BillOnePageModel>
  {
    public Wbp3004IndexPage(Wbp3004 billForm) : base(billForm)
    {
    }

    protected override DataTemplate GetDataTemplate()
    {
      return new DataTemplate(() =>
      {
        // Resource is read each time a cell is created, not when the template is built, so cells
        // made later use the resource current at that moment.
        var resource = BillForm.Resource;
        var wrapper = new StackLayout();
        wrapper.StyleIndexViewCell1();
        ViewHelper.AddLabelStateRow(wrapper, resource, "K1mf003", ViewFieldType.YMD, TextColorType.MAIN);
        ViewHelper.AddIndexLabelRow(wrapper, resource, "K1mf101", ViewFieldType.TEXT, true, TextColorType.TEXT);
        ViewHelper.AddIndexLabelRow(wrapper, resource, "K1mf100", ViewFieldType.TEXT, true, TextColorType.TEXT);
        ViewHelper.AddIndexLabelRow(wrapper, resource, "K1mf010", ViewFieldType.TEXT, false, TextColorType.TEXT);
        wrapper.Children.Add(ViewHelper.GetRowEndFrameLine());
        wrapper.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3004.已進貨, TextColorType.UNACTIVE));
        wrapper.AddCommandRow(IndexCommandRowButtonOption.GetDefaultCommands<BillOnePageModel>(BillForm, resource, true));
        return new ViewCell { View = wrapper };
      });
    }
  }
}
