/*
 * These are the cart cells and the cart page for Wbp3004. The cart page creates each cell with its
 * own GetQualityOptions instance. The checkout cell draws a compact row through ViewHelper. The
 * detail cell shows text and image rows, a K1dt102 label and a unit-price row with an optional
 * edit button. Below those it shows two quality views: one edits K1dt101 under a K1dt005 label,
 * and the other uses GetPriceQualityOptions to edit K1dt110 under a K1dt011 label. Every edit
 * recomputes K1dt202 and calls BillForm.RefreshCheckOut, so the cart totals follow the cell.
 */
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3004
{
  public class Wbp3004CartCheckoutViewCell : BillCartCheckoutViewCell<Wbp3004, Wbp3004AppGetResourceOutputModel, Wbik1mf, Wbw3004Wbik1dt, BillInputModel<Wbw3004Wbik1dt>, BillOutputModel<Wbik1mf, Wbw3004Wbik1dt>, BillOnePageModel>
  {
    public Wbp3004CartCheckoutViewCell(IPageHelper page, Wbp3004 billForm, Wbp3004AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options, true)
    {
    }

    protected override void Render(StackLayout wrapper)
    {
      // ViewHelper builds the whole row from the options passed in by the cart page.
      ViewHelper.AddCheckoutRowNameMoneyQualityView(wrapper, this, CurrentPage, Resource, Options);
    }


  }

  public class Wbp3004CartDetailViewCell : BillCartDetailViewCell<Wbp3004, Wbp3004AppGetResourceOutputModel, Wbik1mf, Wbw3004Wbik1dt, BillInputModel<Wbw3004Wbik1dt>, BillOutputModel<Wbik1mf, Wbw3004Wbik1dt>, BillOnePageModel>
  {
    public Wbp3004CartDetailViewCell(IPageHelper page, Wbp3004 billForm, Wbp3004AppGetResourceOutputModel res, QualityViewOptions options) : base(page, billForm, res, options, true)
    {
    }

    protected override void Render(StackLayout wrapper)
    {
      // The container holds the K1dt002, K1dt003 and K1dt102 text rows before it is paired with
      // the item image.
      StackLayout stackLayout = ViewHelper.GetItemRowContainer1();

      ViewHelper.AddItemRow1(stackLayout, Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT, 0);
      ViewHelper.AddItemRow1Small(stackLayout, Resource, "K1dt003", TextColorType.UNACTIVE, ViewFieldType.TEXT, 1);
      // The label binds to the whole item ("."), and Resource is passed as the converter
      // parameter.
      stackLayout.Children.Add(CreateK1dt102Label());
      ViewHelper.AddItemImageRows1(wrapper, stackLayout, CurrentPage);

      AddUnitPriceRow(wrapper);

      wrapper.Children.Add(ViewHelper.GetRowFrameLine());

      // options1 is the K1dt101 options instance supplied by the page. options2 is built anew on
      // each Render call.
      var options1 = Options;
      var options2 = BillForm.GetPriceQualityOptions();
      var itemQualityViewHolder = new StackLayout();
      itemQualityViewHolder.StyleItemQualityView2();
      var countLabel = ViewHelper.GetLabel("", LayoutOptions.StartAndExpand, TextColorType.UNACTIVE);
      // The format string is the translated label followed by "({0})", and the bound K1dt005 value
      // fills the placeholder.
      countLabel.SetBinding(Label.TextProperty, new Binding("K1dt005", BindingMode.Default, null, null, LanvivexTranslate.Wbp3004.計數 + "({0})"));
      itemQualityViewHolder.Children.Add(countLabel);
      itemQualityViewHolder.Children.Add(new QualityView(this, CurrentPage, Resource, options1) { HorizontalOptions = LayoutOptions.EndAndExpand });
      var itemMoneyViewHolder = new StackLayout();
      itemMoneyViewHolder.StyleItemQualityView2();
      var priceLabel = ViewHelper.GetLabel("", LayoutOptions.StartAndExpand, TextColorType.UNACTIVE);
      // This label follows the same pattern with K1dt011, and it heads the quality view that edits
      // K1dt110.
      priceLabel.SetBinding(Label.TextProperty, new Binding("K1dt011", BindingMode.Default, null, null, LanvivexTranslate.Wbp3004.計價 + "({0})"));
      itemMoneyViewHolder.Children.Add(priceLabel);
      itemMoneyViewHolder.Children.Add(new QualityView(this, CurrentPage, Resource, options2) { HorizontalOptions = LayoutOptions.EndAndExpand });
      wrapper.Children.Add(itemQualityViewHolder);
      wrapper.Children.Add(ViewHelper.GetRowFrameLine());
      wrapper.Children.Add(itemMoneyViewHolder);
    }

    private Label CreateK1dt102Label()
    {
      var label = ViewHelper.GetLabelSmall("", null, TextColorType.UNACTIVE, 1);
      label.SetBinding(Label.TextProperty, new Binding(".", BindingMode.Default, new K1dt102Converter(), Resource));
      return label;
    }

    private void AddUnitPriceRow(StackLayout wrapper)
    {
      // When K1dt201 is not editable, an empty ContentView takes the button's place in the row.
      View priceEditView = null;
      if (Resource.IsEditable("K1dt201"))
      {
        var button = new Button()
        {
          Text = LanvivexTranslate.Common.修改單價
        };
        button.StyleViewCellButton();
        button.WidthRequest = 90;
        button.Clicked += async (s, e) =>
        {
          // BindingContext is read when the button is clicked, so the item currently shown by the
          // cell is the one that gets edited.
          var bindData = BindingContext as IBillWbik1dt;
          decimal? newPrice = await CurrentPage.PopupDecimalInputer(LanvivexTranslate.Common.輸入新單價, bindData.K1dt201);
          // A null result from the input popup leaves the price and the totals unchanged.
          if (!newPrice.HasValue)
            return;
          // The price is rounded with Lpdt042Round. K1dt202 is then recomputed from K1dt110, not
          // from K1dt101.
          bindData.K1dt201 = Resource.PrecisionSetting.Lpdt042Round(newPrice);
          bindData.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(bindData.K1dt201.NullToZero() * bindData.K1dt110.NullToZero());
          BillForm.RefreshCheckOut();
        };
        priceEditView = button;
      }
      var itemRow2 = ViewHelper.GetItemRowUnitPriceWhateverView(Resource, priceEditView ?? new ContentView(), "K1dt201", "K1dt011");
      wrapper.Children.Add(itemRow2);
    }
  }

  public class Wbp3004CartPage : BillCartPage<Wbp3004, Wbp3004AppGetResourceOutputModel, Wbik1mf, Wbw3004Wbik1dt, BillInputModel<Wbw3004Wbik1dt>, BillOutputModel<Wbik1mf, Wbw3004Wbik1dt>, BillOnePageModel>
  {
    public Wbp3004CartPage(Wbp3004 billForm) : base(billForm) { }
    public Wbp3004CartPage(Wbp3004 billForm, string taskName, object taskData) : base(billForm, taskName, taskData) { }

    protected override DataTemplate GetDataTemplate()
    {
      // The template calls GetQualityOptions each time it makes a cell, so each cell gets its own
      // options object and SetQuality handler.
      return new DataTemplate(() => new Wbp3004CartDetailViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions()));
    }

    protected override DataTemplate GetCheckoutDataTemplate()
    {
      return new DataTemplate(() => new Wbp3004CartCheckoutViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions()));
    }
  }
}
