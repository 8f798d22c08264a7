/*
 * Runs a bill form where each line has a count quantity (K1dt101), a priced quantity (K1dt110) and
 * a subtotal (K1dt202 = K1dt201 × K1dt110). It supplies the editor settings for both quantities.
 * Editing the count converts it into the priced quantity, and either edit recomputes the subtotal
 * and then calls RefreshCheckOut. A line counts as in the cart only while K1dt101 is above zero.
 * The checkout total is copied into the master's K1mf304 after each refresh.
 */
using System.Collections.Generic;
using Xamarin.Forms;

using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3023;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;

namespace App.GarbeVel.Lanvivex.Form.Wbp3023
{
	#region 商品表單
	public class Wbp3023 : BillForm<
		Wbp3023AppGetResourceOutputModel,
		Winton.Lanvivex.Service.Model.Wbik1mf,
		Wbw3023Wbik1dt,
		Wbw3023InputModel,
		BillOutputModel<Winton.Lanvivex.Service.Model.Wbik1mf, Wbw3023Wbik1dt>,
		BillOnePageModel
	>
	{
		public Wbp3023(IPageHelper pageRef, MenuModel menuModel)
			: base(pageRef, menuModel, "Wbw3023", "App2/Wbp3023")
		{

		}

		// 取得解價
		public QualityViewOptions GetPriceQualityOptions()
		{
			// Editor settings for the priced quantity K1dt110. The detail cell shows them under
			// its priced-quantity label.
			var result = new QualityViewOptions()
			{
				Field = "K1dt110",
				IsAddToCart = i => IsAddToCart((Wbw3023Wbik1dt)i),
				GetQuality = i => i.K1dt110,
				GetMaxValue = i =>
				{
					// The cap is checked in order: with over-count control off there is no
					// maximum, and with a priced unit that differs from the count unit there is no
					// maximum either. Otherwise K1dt110 is capped at K1dt101; for example, with
					// K1dt101 = 5, at most 5 can be entered.
					if (Resource.IsOverCountCtrlEnabled.IsFalse())
					{
						return null;
					}

					if (i.K1dt011d.IsNullOrTrimEmpty() == false && i.K1dt011d != i.K1dt004) // 當解價單位<>計數單位時
					{
						return null; // 不限制
					}
					else // 當解價單位為空或解價單位=計數單位時
					{
						return i.K1dt101; // 數量（解價數量不能大於數量）
					}
				},
				GetMinValue = i => 0,
				ToggleDisabled = i => i.K1dt004 == i.K1dt011d, // 當解價單位=計數單位時
			};
			result.SetQuality += (s, e) =>
			{
				// Rounding to the quantity precision happens first, so the subtotal is computed
				// from the stored K1dt110 rather than the raw input.
				e.Item.K1dt110 = Resource.PrecisionSetting.Lpdt036Round(e.Quality);
				e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Item.K1dt110.NullToZero()); // 小計
				RefreshCheckOut();
			};

			return result;
		}

		public override QualityViewOptions GetQualityOptions()
		{
			// Editor settings for the count quantity K1dt101. These are the base Options handed to
			// the cart cells.
			var result = new QualityViewOptions()
			{
				Field = "K1dt101",
				IsAddToCart = i => IsAddToCart((Wbw3023Wbik1dt)i),
				GetQuality = i => i.K1dt101,
				GetMaxValue = i =>
				{
					if (i.K1dt402.IsTrue())
					{
						// Nullable arithmetic gives null if K1dt106, K1dt102 or K1dt103 is null,
						// so the cap applies only when all three are set and K1dt102 is positive.
						// For example, K1dt106 = 110, K1dt102 = 10 and K1dt103 = 3 give a maximum
						// of 1.1 × 10 − 3 = 8.
						var k = i.K1dt102.NullToZero() > 0 && (i.K1dt106 * 0.01M * i.K1dt102 - i.K1dt103).HasValue;
						if (k)
						{
							return (i.K1dt106 * 0.01M * i.K1dt102 - i.K1dt103).NullToZero();
						}
					}

					return null;
				},
				GetMinValue = i => 0,
				GetFontColor = i =>
				{
					// The count is flagged in the error colour whenever it differs from a positive
					// K1dt102, for example 8 entered against 10.
					if (i.K1dt102.NullToZero() > 0 && i.K1dt101 != i.K1dt102)
					{
						return TextColorType.ERROR;
					}

					return null;
				},
			};
			result.SetQuality += (s, e) => // 提貨數量
			{
				e.Item.K1dt101 = Resource.PrecisionSetting.Lpdt036Round(e.Quality);
				// K1dt110 must be derived before the subtotal line below, because the subtotal
				// multiplies the unit price by the converted quantity.
				e.Item.K1dt110 = UnitHelper.TransformUnit<Winton.Lanvivex.Service.Model.Wbiitut>(BillData.Units, e.Item.K1dt001, e.Item.K1dt004, e.Item.K1dt011d, e.Item.K1dt101, Resource.PrecisionSetting.Lpdt036);
				e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Item.K1dt110.NullToZero()); // 小計
				RefreshCheckOut();
			};

			return result;
		}

		public override void CheckRemoveFromCheckoutList(Wbw3023Wbik1dt data)
		{
			// Called after a quantity change, so a line whose count drops to zero leaves the
			// checkout list.
			if (IsAddToCart(data) == false)
			{
				CheckoutItems.Remove(data);
			}
		}

		public override bool IsAddToCart(Wbw3023Wbik1dt item)
		{
			return item.K1dt101.IsGreaterThanZero();
		}

		public override void ClearCart()
		{
			// The zeroing loop works on a copy of CheckoutItems, and the list itself is cleared
			// only afterwards.
			var tempItems = new List<Winton.Lanvivex.Service.Model.Wbik1dt>();
			foreach (var item in CheckoutItems)
			{
				tempItems.Add(item);
			}

			foreach (var item in tempItems)
			{
				item.K1dt101 = 0;
				item.K1dt110 = 0;
				item.K1dt202 = 0;
			}

			CheckoutItems.Clear();
			// Recomputes totals, now from an empty checkout list.
			RefreshCheckOut();
		}

		public override void RefreshCheckOut()
		{
			var originK1mf304 = BillData.Master.K1mf302;

			// The base refresh recomputes CheckOutModel.TotalAmount. The master's K1mf304 is
			// written only when that total differs from the value read beforehand.
			base.RefreshCheckOut();

			if (originK1mf304 != CheckOutModel.TotalAmount)
			{
				BillData.Master.K1mf304 = CheckOutModel.TotalAmount;
			}
		}

		public override BillFormPageSetting GetPageSetting()
		{
			var result = base.GetPageSetting();
			result.IsCheckoutListClickToScrollAndClose = true;

			return result;
		}
	}
	#endregion
}
