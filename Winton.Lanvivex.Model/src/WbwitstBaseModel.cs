/*
 * Maps the Wbwitst table of per-item stock onto WbwitstBaseModel. Each row holds quantity, amount,
 * unit, safety stock, store and company code. The item number Itst001 is both the key and the sort
 * order. Its required check runs only when an existing record is saved or deleted.
 */
using Newtonsoft.Json;
using System;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
	/// <summary>
	/// 品號庫存安全存量底檔
	/// </summary>
	[KeyField("Itst001")]
	[OrderBy("Itst001")]
	[TableName("Wbwitst")]
	public class WbwitstBaseModel : LanvivexActiveRecord
	{
		#region 表欄位
		/// <summary>
		/// 品號
		/// </summary>
		[DisplayName("品號")]
		[MaxStringLength(ValidateAt.Save, 20)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.ExistingSaveOrDelete)]
		
		public String Itst001 { get; set; }




		/// <summary>
		/// 庫存數量
		/// </summary>
		[DisplayName("庫存數量")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Itst003 { get; set; }




		/// <summary>
		/// 庫存金額
		/// </summary>
		[DisplayName("庫存金額")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Itst004 { get; set; }




		/// <summary>
		/// 庫存單位
		/// </summary>
		[DisplayName("庫存單位")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		public String Itst100 { get; set; }




		/// <summary>
		/// 企業別代號
		/// </summary>
		[DisplayName("企業別代號")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		public String Itst710 { get; set; }




		/// <summary>
		/// GUID column without a summary. It is nullable and not the key, because KeyField names
		/// Itst001.
		/// </summary>
		[DisplayName("GUID")]
		[Column]
		[JsonProperty]
		public Nullable<System.Guid> Itst800 { get; set; }




		/// <summary>
		/// 安全存量
		/// </summary>
		[DisplayName("安全存量")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Itsta01iqty { get; set; }




		/// <summary>
		/// 門市
		/// </summary>
		[DisplayName("門市")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		public String Itst002 { get; set; }
		#endregion


	}
}
