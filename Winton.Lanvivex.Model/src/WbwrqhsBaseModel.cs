/*
 * Maps the Wbwrqhs table onto WbwrqhsBaseModel. The table records amounts already deducted when an
 * order is turned from B into W: store, deduction date, BW document number and GUID, amount, ERP
 * document GUID, and creator and modifier fields. Besides the attribute mapping, the class
 * implements GetTableSchema. That method returns a column-by-column description of the physical
 * table, with types, NOT NULL flags and one unique index.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
	/// <summary>
	/// 訂單B轉W時的已抵扣金額檔
	/// </summary>
	[KeyField("Rqhs004")]
	[OrderBy("Rqhs001, Rqhs004")]
	[TableName("Wbwrqhs")]
	public class WbwrqhsBaseModel : LanvivexActiveRecord, ILanvivexTableSchema, ICustTableSchema, ITableSchema
	{
		/// <inheritdoc/>
		public DbTableSchema GetTableSchema()
		{
			// Column names are the upper-case forms of the property names, so RQHSA1DAMNT is the
			// column behind Rqhsa1damnt.
			DbTableSchema schema = DbTableSchema.New().SetTableName("WBWRQHS");
			// The 12-character NOT NULL column matches the 12-character save check and the
			// create-time required check on Rqhs001.
			schema.AddColumn("RQHS001").SetTypeVarChar(12).SetNotNull();
			// NOT NULL here, mirrored by the create-time RequiredField on Rqhs002. The property is
			// still nullable, so an object can hold null until it is validated.
			schema.AddColumn("RQHS002").SetTypeDatetime().SetNotNull();
			schema.AddColumn("RQHS003").SetTypeVarChar(30).SetNotNull();
			// NOT NULL and given a unique index below, so each BW document GUID can own at most
			// one row. This column also backs the KeyField Rqhs004.
			schema.AddColumn("RQHS004").SetTypeUniqueidentifier().SetNotNull();
			// Uses the same SetTypeDecimal(7, 25) call as every decimal column in these schemas.
			// No NOT NULL is set, so the amount may be null.
			schema.AddColumn("RQHSA1DAMNT").SetTypeDecimal(7, 25);
			schema.AddColumn("RQHS006").SetTypeUniqueidentifier();
			// RQHS800 is NOT NULL even though it is not the key. Rqhs800 is required on create.
			schema.AddColumn("RQHS800").SetTypeUniqueidentifier().SetNotNull();
			// Audit columns 996 to 999 are all nullable. The 20-character widths match the save
			// checks on Rqhs996 and Rqhs998.
			schema.AddColumn("RQHS996").SetTypeVarChar(20);
			schema.AddColumn("RQHS997").SetTypeDatetime();
			schema.AddColumn("RQHS998").SetTypeVarChar(20);
			schema.AddColumn("RQHS999").SetTypeDatetime();

			// Inserting a second row with the same RQHS004 fails at the database.
			schema.AddUnique("IDX_WBIRQHS_RQHS004", "RQHS004");

			return schema;
		}


		#region 表欄位
		/// <summary>
		/// 門市
		/// </summary>
		[DisplayName("門市")]
		[MaxStringLength(ValidateAt.Save, 12)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public String Rqhs001 { get; set; }




		/// <summary>
		/// 抵扣日期
		/// </summary>
		[DisplayName("抵扣日期")]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public Nullable<System.DateTime> Rqhs002 { get; set; }




		/// <summary>
		/// BW單號
		/// </summary>
		[DisplayName("BW單號")]
		[MaxStringLength(ValidateAt.Save, 30)]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public String Rqhs003 { get; set; }




		/// <summary>
		/// BW單據GUID
		/// </summary>
		[DisplayName("BW單據GUID")]
		[Column]
		[JsonProperty]
		public Nullable<System.Guid> Rqhs004 { get; set; }




		/// <summary>
		/// 抵扣金額
		/// </summary>
		[DisplayName("抵扣金額")]
		[Column]
		[JsonProperty]
		public Nullable<decimal> Rqhsa1damnt { get; set; }




		/// <summary>
		/// ERP單據GUID
		/// </summary>
		[DisplayName("ERP單據GUID")]
		[Column]
		[JsonProperty]
		public Nullable<System.Guid> Rqhs006 { get; set; }




		/// <summary>
		/// GUID
		/// </summary>
		[DisplayName("GUID")]
		[Column]
		[JsonProperty]
		[RequiredField(ValidateAt.Create)]
		
		public Nullable<System.Guid> Rqhs800 { get; set; }




		/// <summary>
		/// 建立人員
		/// </summary>
		[DisplayName("建立人員")]
		[MaxStringLength(ValidateAt.Save, 20)]
		[Column]
		[JsonProperty]
		public String Rqhs996 { get; set; }




		/// <summary>
		/// 建立日期
		/// </summary>
		[DisplayName("建立日期")]
		[Column]
		[JsonProperty]
		public Nullable<System.DateTime> Rqhs997 { get; set; }




		/// <summary>
		/// 修改人員
		/// </summary>
		[DisplayName("修改人員")]
		[MaxStringLength(ValidateAt.Save, 20)]
		[Column]
		[JsonProperty]
		public String Rqhs998 { get; set; }




		/// <summary>
		/// 修改日期
		/// </summary>
		[DisplayName("修改日期")]
		[Column]
		[JsonProperty]
		public Nullable<System.DateTime> Rqhs999 { get; set; }
		#endregion
	}
}
