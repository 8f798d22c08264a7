/*
 * Builds promotion text and derived promotion or free-gift order lines from a list of order lines,
 * unit conversions and active promotions. Each order line with a zero or empty K1dt302 is matched
 * to promotions whose K7mf004 equals its K1dt001. Its quantity is converted through the matching
 * Wbiitut ratio, and the number of whole K7mf005 multiples decides the derived quantity. The Set
 * methods emit a line per matching promotion even when that multiple is zero, while the Refresh
 * methods skip zero-quantity orders and zero multiples. The Create*Msg methods only format text
 * and share the DecimalFormat pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Winton.Apos.Model;
using Winton.Apos.Service.Pcl;
using Winton.Core;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Resource;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;

namespace Winton.Lanvivex.Service.Pcl.Function
{
	public class ActivityHelper
	{
		/// <summary>
		/// Custom numeric format with up to eight optional decimals, so trailing zeros are dropped:
		/// 2.50 becomes "2.5" and 3.00 becomes "3".
		/// </summary>
		private static string DecimalFormat = "0.########";

		/// <summary>
		/// Returns one line of text per promotion, in input order, joined by CR LF, or an empty
		/// string when the input has no items.
		/// </summary>
		public static string GetActivityMessage(IEnumerable<Wbik7mf> wbik7mfs, string template = null)
		{
			if (!wbik7mfs.HasItem())
			{
				return string.Empty;
			}
			//取得文字範本
			if (template.IsNullOrTrimEmpty())
			{
				// Used only when the caller passes no template or a blank one; its placeholders
				// are the ones replaced below.
				template = Resource.Msg.Get("數量滿{k7mf005}則促銷{k7mf012}{k7mf011}{k7mf008}。");
			}

			List<string> list = new List<string>();
			foreach (var wbik7mf in wbik7mfs)
			{
				string str = string.Empty;
				// A non-blank K7mf016 is taken verbatim and the template is ignored for that
				// promotion.
				if (wbik7mf.K7mf016.IsNotNullAndTrimEmpty())
				{
					str = wbik7mf.K7mf016;
				}
				else
				{
					// Numbers use up to five optional decimals, so a K7mf005 of 12.500 gives
					// "12.5". K7mf011 and K7mf008 are inserted as they are.
					str = template.Replace("{k7mf005}", wbik7mf.K7mf005.NullToZero().Value.ToString("0.#####"))
						.Replace("{k7mf012}", wbik7mf.K7mf012.NullToZero().Value.ToString("0.#####"))
						.Replace("{k7mf011}", wbik7mf.K7mf011)
						.Replace("{k7mf008}", wbik7mf.K7mf008);
				}
				list.Add(str);
			}
			if (!list.HasItem())
			{
				return string.Empty;
			}
			return string.Join("\r\n", list);
		}

		/// <summary>
		/// 設定「滿指定金額打折」輸出
		/// </summary>
		/// <param name="orders">訂單</param>
		/// <param name="promoOrders">既有的優惠訂單</param>
		/// <param name="units">單位</param>
		/// <param name="activities">促銷活動</param>
		public static List<Wbw3001Wbik1dt> SetPromoOrders(List<Wbw3001Wbik1dt> orders, List<Wbw3001Wbik1dt> promoOrders, List<Wbiitut> units, List<Wbik7mf> activities)
		{
			// MultipleBase is set to this value on every promo line produced below.
			var baseMultiple = 1;	//計算折扣用基礎倍數
			var newOrders = new List<Wbw3001Wbik1dt>();
			if (!orders.HasItem())
			{
				return newOrders;
			}
			if (!activities.HasItem())
			{
				return newOrders;
			}
			// Replaced by an empty list so the Find lookups below still work; in that case every
			// promo line is created new.
			if (promoOrders == null)
			{
				promoOrders = new List<Wbw3001Wbik1dt>();
			}

			foreach (var order in orders)
			{
				// Only lines with K1dt302 zero are treated as source orders. Generated lines carry
				// 3 (promo) or 1 (free), so feeding the output back in does not produce promotions
				// of promotions.
				if (order.K1dt302.NullToZero() == 0)
				{
					var activites = activities.Where(c => c.K7mf004 == order.K1dt001).ToList();	//抓取啟用中的折扣
					if (activites.HasItem())
					{
						var unit = units.Find(c => c.Itut001 == order.K1dt001 && c.Itut002 == order.K1dt005d);	//抓取該料號銷售單位
						var stockUnit = units.Find(c => c.Itut001 == order.K1dt001 && c.Itut004 == 1 && c.Itut005 == 1);	//抓取該料號庫存單位
						string k1dt005 = stockUnit == null ? string.Empty : stockUnit.Itut003;	//庫存單位名稱
						// A missing sales-unit row keeps the quantity unchanged (ratio 1).
						decimal ratio = unit == null ? 1 : unit.Itut006.NullToZero().Value;		//兩單位換算率
						// Example: 3 units at a ratio of 12 gives 36.00, rounded to two decimals
						// with midpoint away from zero.
						decimal k1dt102 = Math.Round(order.K1dt102.NullToZero().Value * ratio, 2, MidpointRounding.AwayFromZero);	//轉換為庫存單位的數量

						//每個啟用中的折扣只需要有單筆即可，不需要每個都計算，否則金額會重複累計
						foreach (var activity in activites)
						{
							// Skipping promotions with no positive K7mf005 avoids dividing by zero
							// on the next line.
							if (activity.K7mf005.NullToZero() > 0)
							{
								// Whole multiples only. With 36 and a K7mf005 of 10, this gives 3.
								// K7mf012 of 2 then yields a k1dt102r of 6.
								decimal times = Math.Floor(k1dt102 / activity.K7mf005.NullToZero().Value);
								// An existing promo line is reused when it is for the same target
								// item (K7mf007) and was linked to this source item through
								// K1dt503. The found object itself is modified and returned.
								var promoOrder = promoOrders.Find(c => c.K1dt001 == activity.K7mf007 && c.K1dt503 == order.K1dt001);
								decimal k1dt102r = activity.K7mf012.NullToZero().Value * times;	//依照折扣計算的實際購買數量
								if (promoOrder != null)
								{
									// The quantity is only lowered, never raised, to the new
									// maximum. K1dt202 is recomputed with the K1dt201 this line
									// held before it is overwritten with K7mf017 below.
									if (promoOrder.K1dt102 > k1dt102r)
									{
										promoOrder.K1dt102 = k1dt102r;
										promoOrder.K1dt202 = Math.Round(promoOrder.K1dt102.NullToZero().Value * promoOrder.K1dt201.NullToZero().Value, 2, MidpointRounding.AwayFromZero);
									}
								}
								else
								{
									// New promo lines start at zero quantity and amount; only
									// MaxQuality carries the allowed quantity.
									promoOrder = new Wbw3001Wbik1dt
									{
										K1dt102 = 0
										,K1dt202 = 0
									};
								}
								// These fields are overwritten on reused and new lines alike, so
								// they always reflect the current promotion and source order.
								promoOrder.K1dt001 = activity.K7mf007;
								promoOrder.K1dt002 = activity.K7mf008;
								promoOrder.K1dt003 = activity.K7mf009;
								promoOrder.K1dt201 = activity.K7mf017; //單價
								promoOrder.K1dt005d = activity.K7mf010;
								promoOrder.K1dt005 = activity.K7mf011;
								promoOrder.K1dt302 = 3;			//自動新增料號促銷折扣
								promoOrder.K1dt503 = order.K1dt001;
								promoOrder.MaxQuality = k1dt102r;
								promoOrder.MinQuality = 0;
								promoOrder.MultipleBase = baseMultiple;
								promoOrder.PromoMsg = CreatePromoMsg(order.K1dt002, k1dt005, activity);	//訊息

								promoOrder.Imge004 = activity.Imge004;
								// Added even when times is 0, giving a line with MaxQuality 0.
								newOrders.Add(promoOrder);
							}
						}
					}
				}
			}
			return newOrders;
		}

		/// <summary>
		/// Same as SetPromoOrders except that source orders need a positive K1dt102 and promotions
		/// whose multiple is zero produce no line.
		/// </summary>
		public static List<Wbw3001Wbik1dt> RefreshPromoOrders(IEnumerable<Wbw3001Wbik1dt> orders, IEnumerable<Wbw3001Wbik1dt> promoOrders, List<Wbiitut> units, List<Wbik7mf> activities)
		{
			var baseMultiple = 1;	//計算折扣用基礎倍數
			var newOrders = new List<Wbw3001Wbik1dt>();
			if (!orders.HasItem())
			{
				return newOrders;
			}
			if (!activities.HasItem())
			{
				return newOrders;
			}
			if (promoOrders == null)
			{
				promoOrders = new List<Wbw3001Wbik1dt>();
			}
			foreach (var order in orders)
			{
				// Zero or empty quantities are excluded here, unlike in SetPromoOrders.
				if (order.K1dt302.NullToZero() == 0 && order.K1dt102.NullToZero() > 0)
				{
					var activites = activities.Where(c => c.K7mf004 == order.K1dt001).ToList();	//抓取啟用中的折扣
					if (activites.HasItem())
					{
						var unit = units.Find(c => c.Itut001 == order.K1dt001 && c.Itut002 == order.K1dt005d);	//抓取該料號銷售單位
						var stockUnit = units.Find(c => c.Itut001 == order.K1dt001 && c.Itut004 == 1 && c.Itut005 == 1);	//抓取該料號庫存單位
						string k1dt005 = stockUnit == null ? string.Empty : stockUnit.Itut003;	//庫存單位名稱
						decimal ratio = unit == null ? 1 : unit.Itut006.NullToZero().Value;		//兩單位換算率
						decimal k1dt102 = Math.Round(order.K1dt102.NullToZero().Value * ratio, 2, MidpointRounding.AwayFromZero);	//轉換為庫存單位的數量

						//每個啟用中的折扣只需要有單筆即可，不需要每個都計算，否則金額會重複累計
						foreach (var activity in activites)
						{
							if (activity.K7mf005.NullToZero() > 0)
							{
								decimal times = Math.Floor(k1dt102 / activity.K7mf005.NullToZero().Value);
								// Only promotions reached at least once produce a line. With 9
								// converted units and a K7mf005 of 10, times is 0 and nothing is
								// added.
								if (times != 0)
								{
									// The same reuse rule as in SetPromoOrders, applied over any
									// sequence of existing promo lines.
									var promoOrder = promoOrders.FirstOrDefault(c => c.K1dt001 == activity.K7mf007 && c.K1dt503 == order.K1dt001);
									decimal k1dt102r = activity.K7mf012.NullToZero().Value * times;	//依照折扣計算的實際購買數量
									if (promoOrder != null)
									{
										if (promoOrder.K1dt102 > k1dt102r)
										{
											promoOrder.K1dt102 = k1dt102r;
											promoOrder.K1dt202 = Math.Round(promoOrder.K1dt102.NullToZero().Value * promoOrder.K1dt201.NullToZero().Value, 2, MidpointRounding.AwayFromZero);
										}
									}
									else
									{
										promoOrder = new Wbw3001Wbik1dt
										{
											K1dt102 = 0
											,K1dt202 = 0
										};
									}
									promoOrder.K1dt001 = activity.K7mf007;
									promoOrder.K1dt002 = activity.K7mf008;
									promoOrder.K1dt003 = activity.K7mf009;
									promoOrder.K1dt201 = activity.K7mf017; //單價
									promoOrder.K1dt005d = activity.K7mf010;
									promoOrder.K1dt005 = activity.K7mf011;
									promoOrder.K1dt302 = 3;			//自動新增料號促銷折扣
									promoOrder.K1dt503 = order.K1dt001;
									promoOrder.MaxQuality = k1dt102r;
									promoOrder.MinQuality = 0;
									promoOrder.MultipleBase = baseMultiple;
									promoOrder.PromoMsg = CreatePromoMsg(order.K1dt002, k1dt005, activity);	//訊息

									promoOrder.Imge004 = activity.Imge004;
									newOrders.Add(promoOrder);
								}
							}
						}
					}
				}
			}
			return newOrders;
		}

		/// <summary>
		/// 產生訊息「促銷：購買{0}{1}{2}，可用{3}元購買{4}{5}{6}。」
		/// </summary>
		/// <param name="k1dt002"></param>
		/// <param name="stockUnit"></param>
		/// <param name="wbik7mf"></param>
		/// <returns></returns>
		public static string CreatePromoMsg(string k1dt002, string stockUnit, Wbik7mf wbik7mf)
		{
			// A null promotion yields an empty message rather than a partly filled one.
			if (wbik7mf == null)
			{
				return string.Empty;
			}
			// Argument order: {0} K7mf005, {1} stock unit name, {2} item name from the order, {3}
			// K7mf017, {4} K7mf012, {5} K7mf011, {6} K7mf008. A null number prints "0".
			return string.Format(Msg.Get("促銷：購買{0}{1}{2}，可用{3}元購買{4}{5}{6}。"),
				wbik7mf.K7mf005.HasValue ? wbik7mf.K7mf005.Value.ToString(DecimalFormat) : "0"
				, stockUnit
				, k1dt002
				, wbik7mf.K7mf017.HasValue ? wbik7mf.K7mf017.Value.ToString(DecimalFormat) : "0"
				, wbik7mf.K7mf012.HasValue ? wbik7mf.K7mf012.Value.ToString(DecimalFormat) : "0"
				, wbik7mf.K7mf011
				, wbik7mf.K7mf008);
		}

		/// <summary>
		/// 設定「買特定數量贈送其他料號」輸出
		/// </summary>
		public static List<Wbw3001Wbik1dt> SetFreeOrders(List<Wbw3001Wbik1dt> orders, List<Wbiitut> units, List<Wbik7mf> activities)
		{
			// Unlike the promo methods, no existing lines are consulted; every qualifying
			// promotion yields a fresh gift line, including one with quantity 0 when times is 0.
			var newOrders = new List<Wbw3001Wbik1dt>();
			if (!orders.HasItem())
			{
				return newOrders;
			}
			if (!activities.HasItem())
			{
				return newOrders;
			}
			foreach (var order in orders)
			{
				if (order.K1dt302.NullToZero() == 0)
				{
					var activites = activities.Where(c => c.K7mf004 == order.K1dt001).ToList();	//抓取啟用中的折扣
					if (activites.HasItem())
					{
						var unit = units.Find(c => c.Itut001 == order.K1dt001 && c.Itut002 == order.K1dt005d);	//抓取該料號銷售單位
						var stockUnit = units.Find(c => c.Itut001 == order.K1dt001 && c.Itut004 == 1 && c.Itut005 == 1);	//抓取該料號庫存單位
						string k1dt005 = stockUnit == null ? string.Empty : stockUnit.Itut003;	//庫存單位名稱
						decimal ratio = unit == null ? 1 : unit.Itut006.NullToZero().Value;		//兩單位換算率
						decimal k1dt102 = Math.Round(order.K1dt102.NullToZero().Value * ratio, 2, MidpointRounding.AwayFromZero);	//轉換為庫存單位的數量

						foreach (var activity in activites)
						{
							if (activity.K7mf005.NullToZero() > 0)
							{
								decimal times = Math.Floor(k1dt102 / activity.K7mf005.NullToZero().Value);
								// A new object per promotion per order, so two source lines of the
								// same item each get their own gift line.
								var freeOrder = new Wbw3001Wbik1dt();
								decimal k1dt102r = activity.K7mf012.NullToZero().Value * times;	//依照折扣計算的實際購買數量
								freeOrder.K1dt001 = activity.K7mf007;
								freeOrder.K1dt002 = activity.K7mf008;
								freeOrder.K1dt003 = activity.K7mf009;
								// Gift lines are priced at zero, so K1dt202 is zero as well.
								freeOrder.K1dt201 = 0; //單價
								freeOrder.K1dt005d = activity.K7mf010;
								freeOrder.K1dt005 = activity.K7mf011;
								freeOrder.K1dt102 = k1dt102r;
								freeOrder.K1dt202 = 0;
								// Marks the line as generated, so the K1dt302 filter above ignores
								// it as a source order.
								freeOrder.K1dt302 = 1;			//自動新增料號促銷折扣
								// Gift lines link to their source item through K1dt505, whereas
								// promo lines use K1dt503.
								freeOrder.K1dt505 = order.K1dt001;
								// Example: with a k1dt102r of 6, the quantity is printed as "6"
								// between K7mf008 and K7mf011.
								freeOrder.K1dt502 = string.Format(Msg.Get("贈送{0}{1}{2}"), activity.K7mf008, k1dt102r.ToString(DecimalFormat), activity.K7mf011);
								freeOrder.MaxQuality = 0;
								freeOrder.MinQuality = 0;
								freeOrder.MultipleBase = 0;
								freeOrder.FreeMsg = CreateFreeMsg(order.K1dt002, k1dt005, activity);	//訊息
								freeOrder.Imge004 = activity.Imge004;

								newOrders.Add(freeOrder);
							}
						}
					}
				}
			}
			return newOrders;
		}

		/// <summary>
		/// Same as SetFreeOrders except that source orders need a positive K1dt102 and zero
		/// multiples are skipped.
		/// </summary>
		public static List<Wbw3001Wbik1dt> RefreshFreeOrders(IEnumerable<Wbw3001Wbik1dt> orders, List<Wbiitut> units, List<Wbik7mf> activities)
		{
			var newOrders = new List<Wbw3001Wbik1dt>();
			if (!orders.HasItem())
			{
				return newOrders;
			}
			if (!activities.HasItem())
			{
				return newOrders;
			}
			foreach (var order in orders)
			{
				// Excluding zero quantities here keeps a cleared order line from leaving an empty
				// gift line behind.
				if (order.K1dt302.NullToZero() == 0 && order.K1dt102.NullToZero() > 0)
				{
					var activites = activities.Where(c => c.K7mf004 == order.K1dt001).ToList();	//抓取啟用中的折扣
					if (activites.HasItem())
					{
						var unit = units.Find(c => c.Itut001 == order.K1dt001 && c.Itut002 == order.K1dt005d);	//抓取該料號銷售單位
						var stockUnit = units.Find(c => c.Itut001 == order.K1dt001 && c.Itut004 == 1 && c.Itut005 == 1);	//抓取該料號庫存單位
						string k1dt005 = stockUnit == null ? string.Empty : stockUnit.Itut003;	//庫存單位名稱
						decimal ratio = unit == null ? 1 : unit.Itut006.NullToZero().Value;		//兩單位換算率
						decimal k1dt102 = Math.Round(order.K1dt102.NullToZero().Value * ratio, 2, MidpointRounding.AwayFromZero);	//轉換為庫存單位的數量

						foreach (var activity in activites)
						{
							if (activity.K7mf005.NullToZero() > 0)
							{
								decimal times = Math.Floor(k1dt102 / activity.K7mf005.NullToZero().Value);
								if (times != 0)		//如果倍數為0就不加上這個
								{
									var freeOrder = new Wbw3001Wbik1dt();
									decimal k1dt102r = activity.K7mf012.NullToZero().Value * times;	//依照折扣計算的實際購買數量
									freeOrder.K1dt001 = activity.K7mf007;
									freeOrder.K1dt002 = activity.K7mf008;
									freeOrder.K1dt003 = activity.K7mf009;
									freeOrder.K1dt201 = 0; //單價
									freeOrder.K1dt005d = activity.K7mf010;
									freeOrder.K1dt005 = activity.K7mf011;
									freeOrder.K1dt102 = k1dt102r;
									freeOrder.K1dt202 = 0;
									freeOrder.K1dt302 = 1;			//自動新增料號促銷折扣
									freeOrder.K1dt505 = order.K1dt001;
									freeOrder.K1dt502 = string.Format(Msg.Get("贈送{0}{1}{2}"), activity.K7mf008, k1dt102r.ToString(DecimalFormat), activity.K7mf011);
									freeOrder.MaxQuality = 0;
									freeOrder.MinQuality = 0;
									freeOrder.MultipleBase = 0;
									freeOrder.FreeMsg = CreateFreeMsg(order.K1dt002, k1dt005, activity);	//訊息
									freeOrder.Imge004 = activity.Imge004;

									newOrders.Add(freeOrder);
								}
							}
						}
					}
				}
			}
			return newOrders;
		}

		/// <summary>
		/// 產生訊息「贈送：購買{0}{1}{2}，可免費獲得{3}{4}{5}。」
		/// </summary>
		public static string CreateFreeMsg(string k1dt002, string stockUnit, Wbik7mf wbik7mf)
		{
			// A null promotion yields an empty message.
			if (wbik7mf == null)
			{
				return string.Empty;
			}
			// Argument order: {0} K7mf005, {1} stock unit name, {2} item name, {3} K7mf012, {4}
			// K7mf011, {5} K7mf008. Numbers use DecimalFormat, and a null number prints "0".
			return string.Format(Msg.Get("贈送：購買{0}{1}{2}，可免費獲得{3}{4}{5}。"),
				wbik7mf.K7mf005.HasValue ? wbik7mf.K7mf005.Value.ToString(DecimalFormat) : "0"
				, stockUnit
				, k1dt002
				, wbik7mf.K7mf012.HasValue ? wbik7mf.K7mf012.Value.ToString(DecimalFormat) : "0"
				, wbik7mf.K7mf011
				, wbik7mf.K7mf008);
		}

		//== 買5瓶酒配1盒特調醬 ==
		/// <summary>
		/// 產生訊息：「購買{0}{1}{2}，必配{3}{4}{5}。」
		/// </summary>
		public static string CreateBuyTogetherMsg(string k1dt002, List<Wbiitut> units, Wbik7mf wbik7mf)
		{
			// A null promotion yields an empty message.
			if (wbik7mf == null)
			{
				return string.Empty;
			}
			// The stock unit is looked up from the promotion's own K7mf004 rather than from an
			// order line. A missing row leaves the unit text empty.
			var unit = units.Find(c => c.Itut001 == wbik7mf.K7mf004 && c.Itut004 == 1 && c.Itut005 == 1);
			var stockUnit = unit == null ? string.Empty : unit.Itut003;
			return string.Format(Msg.Get("購買：{0}{1}{2}，必配{3}{4}{5}。"),
				wbik7mf.K7mf005.HasValue ? wbik7mf.K7mf005.Value.ToString(DecimalFormat) : "0"
				, stockUnit
				, k1dt002
				, wbik7mf.K7mf012.HasValue ? wbik7mf.K7mf012.Value.ToString(DecimalFormat) : "0"
				, wbik7mf.K7mf011
				, wbik7mf.K7mf008);
		}
	}
}
