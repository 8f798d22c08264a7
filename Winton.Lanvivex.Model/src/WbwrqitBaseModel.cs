/*
 * Maps the Wbwrqit table of per-store item details for ordering onto WbwrqitBaseModel. Each row
 * holds store, item, warehouse, unit, on-hand stock, ordered but undelivered quantity, current
 * orderable quantity, company code and a GUID in Rqit700. GetTableSchema describes the physical
 * WBWRQIT table. Unlike the Wbwrqhs schema, it sets no NOT NULL flag and no unique index. Rows
 * sort by Rqit700, then store, then item.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
	/// <summary>
	/// 門市要貨明細底檔
	/// </summary>
	[OrderBy("Rqit700,Rqit001,Rqit002")]
	[TableName("Wbwrqit")]
	public class WbwrqitBaseModel : LanvivexCustActiveRecord, ILanvivexTableSchema, ICustTableSchema, ITableSchema
	{
		/// <inheritdoc/>
		public DbTableSchema GetTableSchema()
		{
		   DbTableSchema schema = DbTableSchema.New().SetTableName("WBWRQIT");
		   // The string columns 001 to 004 and 710 default to an empty string, so an insert that
		   // leaves one out stores "" rather than null.
		   schema.AddColumn("RQIT001").SetTypeVarChar(12).SetDefault("");
		   schema.AddColumn("RQIT002").SetTypeVarChar(20).SetDefault("");
		   schema.AddColumn("RQIT003").SetTypeVarChar(12).SetDefault("");
		   schema.AddColumn("RQIT004").SetTypeVarChar(12).SetDefault("");
		   // The three quantity columns have no default and no NOT NULL, so a value that is left
		   // out stays null.
		   schema.AddColumn("RQIT005").SetTypeDecimal(7, 25);
		   schema.AddColumn("RQIT006").SetTypeDecimal(7, 25);
		   schema.AddColumn("RQIT007").SetTypeDecimal(7, 25);
		   // The GUID column may be null at the database level. The only rule against null is the
		   // create-time RequiredField on Rqit700.
		   schema.AddColumn("RQIT700").SetTypeUniqueidentifier();
		   // The column is 12 characters wide. The save-time check on Rqit710, like those on
		   // Rqit001, Rqit003 and Rqit004, allows at most 6, so the model check is the tighter
		   // limit.
		   schema.AddColumn("RQIT710").SetTypeVarChar(12).SetDefault("");
			return schema;
		}
		#region 表欄位
		/// <summary>
		/// 門市
		/// </summary>
		[DisplayName("門市")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public String Rqit001 { get; set; }




		/// <summary>
		/// 品號
		/// </summary>
		[DisplayName("品號")]
		[MaxStringLength(ValidateAt.Save, 20)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public String Rqit002 { get; set; }




		/// <summary>
		/// 庫別
		/// </summary>
		[DisplayName("庫別")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public String Rqit003 { get; set; }




		/// <summary>
		/// 單位
		/// </summary>
		[DisplayName("單位")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public String Rqit004 { get; set; }




		/// <summary>
		/// 現有庫存量
		/// </summary>
		[DisplayName("現有庫存量")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Rqit005 { get; set; }




		/// <summary>
		/// 未配送的叫貨量
		/// </summary>
		[DisplayName("未配送的叫貨量")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Rqit006 { get; set; }




		/// <summary>
		/// 當前可訂貨量
		/// </summary>
		[DisplayName("當前可訂貨量")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Rqit007 { get; set; }




		/// <summary>
		/// 企業別代號
		/// </summary>
		[DisplayName("企業別代號")]
		[MaxStringLength(ValidateAt.Save, 6)]
		[Column]
		[JsonProperty]
		
		public String Rqit710 { get; set; }




		/// <summary>
		/// GUID
		/// </summary>
		[DisplayName("GUID")]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public Nullable<System.Guid> Rqit700 { get; set; }
		#endregion
	}
}
