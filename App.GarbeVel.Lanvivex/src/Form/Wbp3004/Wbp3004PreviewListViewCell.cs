/*
 * Lays out one goods receipt line inside the wrapper given to Render. The layout is the item row,
 * then a row with the K1dt003 caption beside the unit price, two converter captions, and a row
 * holding a third converter caption and the amount. The container is then handed to
 * AddItemImageRows1 together with the wrapper. Each caption binds to the whole line item, so one
 * converter can combine several fields.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3004
{
  /// <summary>
  /// Read-only receipt line for the preview and confirm pages: item, unit price, purchase quantity,
  /// received (counted) quantity, and priced quantity with the line amount.
  /// </summary>
  public class Wbp3004PreviewListViewCell : BillPreviewListViewCell<Wbp3004, Wbp3004AppGetResourceOutputModel, Wbik1mf, Wbw3004Wbik1dt, BillInputModel<Wbw3004Wbik1dt>, BillOutputModel<Wbik1mf, Wbw3004Wbik1dt>, BillOnePageModel>
  {
    public Wbp3004PreviewListViewCell(IPageHelper page, Wbp3004 billForm, Wbp3004AppGetResourceOutputModel res) : base(page, billForm, res, true)
    {
    }

    protected override void Render(StackLayout wrapper)
    {
      StackLayout container = ViewHelper.GetItemRowContainer1();
      ViewHelper.AddItemRow1(container, Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);

      var row = new StackLayout() { Orientation = StackOrientation.Horizontal };
      var lbK1dt003 = ViewHelper.GetLabelBindSmall(Resource, "K1dt003", ViewFieldType.TEXT, null, TextColorType.UNACTIVE);
      // StartAndExpand with tail truncation lets the caption take the leftover width and cut off
      // instead of pushing the EndAndExpand price out of the row.
      lbK1dt003.HorizontalOptions = LayoutOptions.StartAndExpand;
      lbK1dt003.LineBreakMode = LineBreakMode.TailTruncation;
      row.Children.Add(lbK1dt003);
      var price = ViewHelper.GetUnitPriceView(Resource, "K1dt201", "K1dt011");
      price.HorizontalOptions = LayoutOptions.EndAndExpand;
      row.Children.Add(price);
      container.Children.Add(row);

      container.Children.Add(GetConverterLabel(new K1dt102Converter()));
      container.Children.Add(GetConverterLabel(new K1dt101Converter()));

      var amountView = new StackLayout();
      amountView.StyleItemQualityView2();
      amountView.Padding = 0;
      amountView.Children.Add(GetConverterLabel(new K1dt110Converter()));
      var lbAmount = ViewHelper.GetMoneyLabel(Resource, "K1dt202", LayoutOptions.EndAndExpand, 1, TextColorType.ERROR);
      // When GetMoneyLabel gives null, the amount row holds only the K1dt110 caption.
      if (lbAmount != null)
      {
        amountView.Children.Add(lbAmount);
      }
      container.Children.Add(amountView);

      ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);
    }

    /// <summary>
    /// A caption built by the converter from the whole line, with the resource as its parameter.
    /// </summary>
    private Label GetConverterLabel(IValueConverter converter)
    {
      var label = ViewHelper.GetLabelSmall("", LayoutOptions.StartAndExpand, TextColorType.UNACTIVE);
      // The binding is set once here, and the text is recomputed whenever the cell's
      // BindingContext moves to another line.
      label.SetBinding(Label.TextProperty, new Binding(".", BindingMode.Default, converter, Resource));
      return label;
    }
  }
}
