/*
 * Draws the detailed cart cell for one line, in four parts. A header shows the name, K1dt003, a
 * K1dt102 label and the item image. Below it is a unit-price row, then two quantity editors
 * separated by frame lines. The count editor uses the Options passed in, and the priced-quantity
 * editor uses BillForm.GetPriceQualityOptions. Each editor's label text is bound to a unit field
 * (K1dt005 or K1dt011). Changing the unit price writes the new price and subtotal back to the
 * bound line and refreshes the form's checkout totals.
 */
using System;
using Xamarin.Forms;

using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;

namespace App.GarbeVel.Lanvivex.Form.Wbp3023
{
	public class Wbp3023CartDetailViewCell : BillCartDetailViewCell<
		Wbp3023,
		Wbp3023AppGetResourceOutputModel,
		Winton.Lanvivex.Service.Model.Wbik1mf,
		Wbw3023Wbik1dt,
		Wbw3023InputModel,
		BillOutputModel<Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt>,
		BillOnePageModel
	>
	{
		public Wbp3023CartDetailViewCell(IPageHelper page, Wbp3023 billForm, Wbp3023AppGetResourceOutputModel res, QualityViewOptions options)
			: base(page, billForm, res, options, true)
		{
		}

		protected override void Render(StackLayout wrapper)
		{
			StackLayout itemRowContainer1 = ViewHelper.GetItemRowContainer1();
			ViewHelper.AddItemRow1(itemRowContainer1, Resource, "K1dt002", TextColorType.TEXT, ViewFieldType.TEXT);
			ViewHelper.AddItemRow1Small(itemRowContainer1, Resource, "K1dt003");
			itemRowContainer1.Children.Add(CreateK1dt102Label());
			ViewHelper.AddItemImageRows1(wrapper, itemRowContainer1, CurrentPage);

			// 單價
			AddUnitPriceRow(wrapper);
			wrapper.Children.Add(ViewHelper.GetRowFrameLine());

			// 數量
			{
				// Despite the variable names, the first editor uses the cell's own Options, which
				// edit K1dt101. The second editor uses the form's options for K1dt110.
				var priceOptions = Options;
				var qualityOptions = BillForm.GetPriceQualityOptions();

				// 數量
				var stackLayout = new StackLayout();
				stackLayout.StyleItemQualityView2();
				// The label binds K1dt005 into the "({0})" format, so the count caption shows its
				// unit in brackets.
				stackLayout.Children.Add(ViewHelper.GetLabel("", LayoutOptions.StartAndExpand, TextColorType.UNACTIVE).Bind(Label.TextProperty, "K1dt005", LanvivexTranslate.Wbp3004.計數 + "({0})"));
				stackLayout.Children.Add(new QualityView(this, CurrentPage, Resource, priceOptions)
				{
					HorizontalOptions = LayoutOptions.EndAndExpand,
				});

				// 計價數量
				var stackLayout2 = new StackLayout();
				stackLayout2.StyleItemQualityView2();
				stackLayout2.Children.Add(ViewHelper.GetLabel("", LayoutOptions.StartAndExpand, TextColorType.UNACTIVE).Bind(Label.TextProperty, "K1dt011", LanvivexTranslate.Wbp3004.計價 + "({0})"));
				stackLayout2.Children.Add(new QualityView(this, CurrentPage, Resource, qualityOptions)
				{
					HorizontalOptions = LayoutOptions.EndAndExpand,
				});

				wrapper.Children.Add(stackLayout);
				wrapper.Children.Add(ViewHelper.GetRowFrameLine());
				wrapper.Children.Add(stackLayout2);
			}
		}

		private void AddUnitPriceRow(StackLayout wrapper)
		{
			View container = null;
			// The edit button is added only when the resource marks K1dt201 as editable.
			if (Resource.IsEditable("K1dt201"))
			{
				var changeBtn = new Button() { Text = LanvivexTranslate.Common.修改單價 };
				changeBtn.StyleViewCellButton();
				changeBtn.WidthRequest = 90;
				changeBtn.Clicked += async (s, e) =>
				{
					var data = BindingContext as IBillWbik1dt;

					// The popup starts from the current price. A null result means nothing was
					// entered, so the line stays unchanged.
					var result = await CurrentPage.PopupDecimalInputer(LanvivexTranslate.Common.輸入新單價, data.K1dt201);
					if (result == null)
					{
						return;
					}

					data.K1dt201 = Resource.PrecisionSetting.Lpdt042Round(result);
					// The subtotal uses the new rounded price and the existing K1dt110. For
					// example, a price of 12.5 with K1dt110 = 4 gives 50, before the form totals
					// are refreshed.
					data.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(data.K1dt201.NullToZero() * data.K1dt110.NullToZero()); // 小計
					BillForm.RefreshCheckOut();
				};

				container = changeBtn;
			}
			// Without the button, an empty ContentView fills the row's action slot, so the price
			// row still renders.
			var row = ViewHelper.GetItemRowUnitPriceWhateverView(Resource, container ?? new ContentView(), "K1dt201", "K1dt011");

			wrapper.Children.Add(row);
		}

		private Label CreateK1dt102Label()
		{
			var result = ViewHelper.GetLabel("", null, TextColorType.UNACTIVE);
			// Binding to the line itself lets the converter build the text from the line together
			// with the resource.
			result.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt102Converter(), converterParameter: Resource));

			return result;
		}
	}
}
