using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
	/// <summary>
	/// WBW使用者群組關聯作業權限
	/// </summary>
	[KeyField("Powe800")]
	[OrderBy("Powe710,Powe001,Powe002")]
	[TableName("Wbwpowe")]
	public class WbwpoweBaseModel : LanvivexCustActiveRecord
	{
		#region 表欄位
		/// <summary>
		/// 使用者代號
		/// </summary>
		[DisplayName("使用者代號")]
		[MaxStringLength(ValidateAt.Save, 20)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public String Powe001 { get; set; }




		/// <summary>
		/// 作業代號
		/// </summary>
		[DisplayName("作業代號")]
		[MaxStringLength(ValidateAt.Save, 20)]
		[Column]
		[JsonProperty]
		public String Powe002 { get; set; }




		/// <summary>
		/// 執行權限
		/// </summary>
		[DisplayName("執行權限")]
		[Column]
		[JsonProperty]
		public Nullable<int> Powe003 { get; set; }




		/// <summary>
		/// 修改權限
		/// </summary>
		[DisplayName("修改權限")]
		[Column]
		[JsonProperty]
		public Nullable<int> Powe004 { get; set; }




		/// <summary>
		/// 新增權限
		/// </summary>
		[DisplayName("新增權限")]
		[Column]
		[JsonProperty]
		public Nullable<int> Powe005 { get; set; }




		/// <summary>
		/// 核准權限
		/// </summary>
		[DisplayName("核准權限")]
		[Column]
		[JsonProperty]
		public Nullable<int> Powe006 { get; set; }




		/// <summary>
		/// 取消核准
		/// </summary>
		[DisplayName("取消核准")]
		[Column]
		[JsonProperty]
		public Nullable<int> Powe007 { get; set; }




		/// <summary>
		/// 企業別代號
		/// </summary>
		[DisplayName("企業別代號")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		
		public String Powe710 { get; set; }




		/// <summary>
		/// GUID
		/// </summary>
		[DisplayName("GUID")]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public Nullable<System.Guid> Powe800 { get; set; }
		#endregion


	}
}
