/*
 * Supplies the cart page's list templates for the Wbp3023 form, with detail rows built as
 * Wbp3023CartDetailViewCell and checkout rows as Wbp3023CartCheckoutViewCell. Each row gets the
 * form, its resource and counted-quantity options from the form. The cart body height is derived
 * from the checkout item count.
 */
using Xamarin.Forms;

using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using App.GarbeVel.Lanvivex.Function.BillPage;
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
	#region 商品表單
	public class Wbp3023CartPage : BillCartPage<
		Wbp3023,
		Wbp3023AppGetResourceOutputModel,
		Winton.Lanvivex.Service.Model.Wbik1mf,
		Wbw3023Wbik1dt,
		Wbw3023InputModel,
		BillOutputModel<Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt>,
		BillOnePageModel
	>
	{
		public Wbp3023CartPage(Wbp3023 billForm)
			: base(billForm)
		{

		}

		public Wbp3023CartPage(Wbp3023 billForm, string taskName, object taskData)
			: base(billForm, taskName, taskData)
		{

		}

		/// <summary>
		/// Each cell gets its own options object from GetQualityOptions.
		/// </summary>
		protected override DataTemplate GetDataTemplate()
		{
			return new DataTemplate(() =>
			{
				// Only counted-quantity options are passed here, because the detail cell asks the
				// form for its own priced-quantity options.
				return new Wbp3023CartDetailViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());
			});
		}

		protected override DataTemplate GetCheckoutDataTemplate()
		{
			return new DataTemplate(() =>
			{
				// Checkout rows also get counted-quantity options, so edits made there change
				// K1dt101 and convert it into K1dt110.
				return new Wbp3023CartCheckoutViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions());

			});
		}

		protected override double GetCartViewBodyHeight()
		{
			// Each checkout row is given a fixed height of 80, so an empty list has zero height.
			return BillForm.CheckoutItems.Count * 80;
		}
	}
	#endregion
}
