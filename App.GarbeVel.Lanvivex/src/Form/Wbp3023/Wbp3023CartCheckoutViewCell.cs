/*
 * Draws one line of the checkout list in two rows. The top row puts the line name K1dt002 on the
 * left and the money-formatted subtotal K1dt202 on the right. The bottom row is right-aligned and
 * holds two labels, one for the count quantity and one for the priced quantity. Both labels are
 * bound to the whole line and formatted by converters that receive the form resource as their
 * parameter.
 */
using Xamarin.Forms;

using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Apos.Service.Pcl;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;

namespace App.GarbeVel.Lanvivex.Form.Wbp3023
{
	public class Wbp3023CartCheckoutViewCell : BillCartCheckoutViewCell<
		Wbp3023,
		Wbp3023AppGetResourceOutputModel,
		Winton.Lanvivex.Service.Model.Wbik1mf,
		Wbw3023Wbik1dt,
		Wbw3023InputModel,
		BillOutputModel<Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt>,
		BillOnePageModel
	>
	{
		public Wbp3023CartCheckoutViewCell(IPageHelper page, Wbp3023 billForm, Wbp3023AppGetResourceOutputModel res, QualityViewOptions options)
		: base(page, billForm, res, options, true)
		{
		}

		protected override void Render(StackLayout wrapper)
		{
			// 名稱與小計
			var nameRow = new StackLayout() { Orientation = StackOrientation.Horizontal };
			{
				var label = ViewHelper.GetLabelBind(Resource, "K1dt002", ViewFieldType.TEXT, LayoutOptions.StartAndExpand, TextColorType.TEXT);
				// GetLabelBind can return null, and in that case the name column is simply left
				// out of the row; the subtotal column below is handled the same way.
				if (label != null)
				{
					nameRow.Children.Add(label);
				}
				var k1dt202 = ViewHelper.GetLabelBind(Resource, "K1dt202", ViewFieldType.MONEY, LayoutOptions.EndAndExpand, TextColorType.TEXT);
				if (k1dt202 != null)
				{
					nameRow.Children.Add(k1dt202);
				}
			}
			wrapper.Children.Add(nameRow);

			var numberRow = new StackLayout() { Orientation = StackOrientation.Horizontal };
			{
				var label = ViewHelper.GetLabel("", null, TextColorType.TEXT);
				// Binding to the line itself, with the resource as parameter, lets the converter format
				// the quantity together with its unit.
				label.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt101Converter(), converterParameter: Resource));
				numberRow.Children.Add(label);
				var k1dt102 = ViewHelper.GetLabel("", null, TextColorType.TEXT);
				// This label shows the priced quantity through K1dt110Converter, alongside the
				// count label before it.
				k1dt102.SetBinding(Label.TextProperty, new Binding(".", converter: new K1dt110Converter(), converterParameter: Resource));
				numberRow.Children.Add(k1dt102);
			}
			// Pushes both quantity texts to the right edge of the cell, under the subtotal.
			numberRow.HorizontalOptions = LayoutOptions.EndAndExpand;
			wrapper.Children.Add(numberRow);
		}
	}
}
