using System;
using System.ComponentModel.DataAnnotations;

namespace Winton.Lanvivex.Model
{
	using Winton.Core.MicroOrm;
	using Winton.Apos.Model;

	/// <summary>
	/// WbiDpps
	/// </summary>
	[TableName("WbiDpps")]
	[KeyField("Dpps001")]
	[OrderBy("Dpps001,Dpps004")]
	public class WbidppsBaseModel : LanvivexActiveRecord, Winton.Core.ICustTableSchema, Winton.Core.ITableSchema, Winton.Apos.Model.ILanvivexTableSchema
	{
		/// <summary>
		/// 取得資料庫Table的定義；在Code裡自訂的table，得透過此method取得定義，ORM才知道該如何Create與Read與Update與Delete。
		/// </summary>
		/// <returns><see cref="Winton.Core.DbTableSchema"/>定義。</returns>
		public Winton.Core.DbTableSchema GetTableSchema()
		{
			// WBIDPPS gets no primary key. Each property carries the name of its column.
			var schema = Winton.Core.DbTableSchema.New().SetTableName("WBIDPPS");
			// Store code allows 12 characters here. Dpps001 is checked against 6 at Save and
			// required at Create.
			schema.AddColumn("DPPS001").SetTypeVarChar(12).SetNotNull();
			// NOT NULL, so a contact name must be set before the row is written.
			schema.AddColumn("DPPS002").SetTypeVarChar(30).SetNotNull();
			schema.AddColumn("DPPS003").SetTypeVarChar(20);
			// NOT NULL, so Dpps004 needs a value before writing. Rows sort by this time
			// within each store.
			schema.AddColumn("DPPS004").SetTypeDatetime().SetNotNull();
			// NOT NULL, so Dpps800 needs a value before writing.
			schema.AddColumn("DPPS800").SetTypeUniqueidentifier().SetNotNull();
			return schema;
		}





		#region 欄位屬性

		/// <summary>
		/// 門市代號；即是欄位DPPS001的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 6)]
		[RequiredField(ValidateAt.Create)]
		[DisplayName("門市代號")]
		[Newtonsoft.Json.JsonProperty]
		public String Dpps001 { get; set; }
		/// <summary>
		/// 聯絡人姓名；即是欄位DPPS002的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 30)]
		[DisplayName("聯絡人姓名")]
		[Newtonsoft.Json.JsonProperty]
		public String Dpps002 { get; set; }
		/// <summary>
		/// 建立人員；即是欄位DPPS003的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 20)]
		[DisplayName("建立人員")]
		[Newtonsoft.Json.JsonProperty]
		public String Dpps003 { get; set; }
		/// <summary>
		/// 最近使用時間；即是欄位DPPS004的數值。
		/// </summary>
		[Column]
		[DisplayName("最近使用時間")]
		[Newtonsoft.Json.JsonProperty]
		public DateTime? Dpps004 { get; set; }
		/// <summary>
		/// GUID；即是欄位DPPS800的數值。
		/// </summary>
		[Column]
		[DisplayName("GUID")]
		[Newtonsoft.Json.JsonProperty]
		public Guid? Dpps800 { get; set; }
		#endregion



	}

	/// <summary>
	/// WbiDpps
	/// </summary>
	public class WbidppsModel : WbidppsBaseModel
	{
	}
}
