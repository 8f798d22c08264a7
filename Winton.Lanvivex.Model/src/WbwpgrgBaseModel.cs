using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
	/// <summary>
	/// WBW頁簽群組主表
	/// </summary>
	[KeyField("Pgrg800")]
	[OrderBy("Pgrg710,Pgrg001,Pgrg002")]
	[TableName("Wbwpgrg")]
	public class WbwpgrgBaseModel : LanvivexCustActiveRecord
	{
		#region 表欄位
		/// <summary>
		/// 作業別
		/// </summary>
		[DisplayName("作業別")]
		[MaxStringLength(ValidateAt.Save, 10)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public String Pgrg001 { get; set; }




		/// <summary>
		/// 頁簽名稱
		/// </summary>
		[DisplayName("頁簽名稱")]
		[MaxStringLength(ValidateAt.Save, 30)]
		[Column]
		[JsonProperty]
		public String Pgrg002 { get; set; }




		/// <summary>
		/// 門市
		/// </summary>
		[DisplayName("門市")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		public String Pgrg003 { get; set; }




		/// <summary>
		/// 最小叫貨量
		/// </summary>
		[DisplayName("最小叫貨量")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Pgrg004 { get; set; }




		/// <summary>
		/// 最大叫貨量
		/// </summary>
		[DisplayName("最大叫貨量")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Pgrg005 { get; set; }




		/// <summary>
		/// 叫貨倍數
		/// </summary>
		[DisplayName("叫貨倍數")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Pgrg006 { get; set; }




		/// <summary>
		/// 企業別代號
		/// </summary>
		[DisplayName("企業別代號")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		
		public String Pgrg710 { get; set; }




		/// <summary>
		/// GUID
		/// </summary>
		[DisplayName("GUID")]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public Nullable<System.Guid> Pgrg800 { get; set; }
		#endregion


	}
}
