using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
	/// <summary>
	/// 自訂庫別明細底檔
	/// </summary>
	[OrderBy("Stgd710, Stgd001, Stgd002")]
	[TableName("Wbwstgd")]
	public class WbwstgdBaseModel : LanvivexCustActiveRecord
	{
		#region 表欄位
		/// <summary>
		/// 門市
		/// </summary>
		[DisplayName("門市")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.ExistingSaveOrDelete)]
		
		public String Stgd001 { get; set; }




		/// <summary>
		/// 品號
		/// </summary>
		[DisplayName("品號")]
		[MaxStringLength(ValidateAt.Save, 20)]
		[Column]
		[JsonProperty]
		
		public String Stgd002 { get; set; }




		/// <summary>
		/// 庫別
		/// </summary>
		[DisplayName("庫別")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		
		public String Stgd003 { get; set; }




		/// <summary>
		/// 企業別代號
		/// </summary>
		[DisplayName("企業別代號")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		
		public String Stgd710 { get; set; }
		#endregion


	}
}
