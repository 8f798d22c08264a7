using System;
using System.ComponentModel.DataAnnotations;

namespace Winton.Lanvivex.Model
{
	using Winton.Core.MicroOrm;
	using Winton.Apos.Model;

	/// <summary>
	/// WbiDptl
	/// </summary>
	[TableName("WbiDptl")]
	[KeyField("Dptl001")]
	[OrderBy("Dptl001,Dptl004")]
	public class WbidptlBaseModel : LanvivexActiveRecord, Winton.Core.ICustTableSchema, Winton.Core.ITableSchema, Winton.Apos.Model.ILanvivexTableSchema
	{
		/// <summary>
		/// 取得資料庫Table的定義；在Code裡自訂的table，得透過此method取得定義，ORM才知道該如何Create與Read與Update與Delete。
		/// </summary>
		/// <returns><see cref="Winton.Core.DbTableSchema"/>定義。</returns>
		public Winton.Core.DbTableSchema GetTableSchema()
		{
			// WBIDPTL gets no primary key. Each property carries the name of its column.
			var schema = Winton.Core.DbTableSchema.New().SetTableName("WBIDPTL");
			// Store code allows 12 characters here. Dptl001 is checked against 6 at Save and
			// required at Create.
			schema.AddColumn("DPTL001").SetTypeVarChar(12).SetNotNull();
			// NOT NULL, so a phone number must be set before the row is written.
			schema.AddColumn("DPTL002").SetTypeVarChar(30).SetNotNull();
			schema.AddColumn("DPTL003").SetTypeVarChar(20);
			// NOT NULL, so Dptl004 needs a value before writing. Rows sort by this time
			// within each store.
			schema.AddColumn("DPTL004").SetTypeDatetime().SetNotNull();
			// NOT NULL, so Dptl800 needs a value before writing.
			schema.AddColumn("DPTL800").SetTypeUniqueidentifier().SetNotNull();
			return schema;
		}





		#region 欄位屬性

		/// <summary>
		/// 門市代號；即是欄位DPTL001的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 6)]
		[RequiredField(ValidateAt.Create)]
		[DisplayName("門市代號")]
		[Newtonsoft.Json.JsonProperty]
		public String Dptl001 { get; set; }
		/// <summary>
		/// 聯絡電話；即是欄位DPTL002的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 30)]
		[DisplayName("聯絡電話")]
		[Newtonsoft.Json.JsonProperty]
		public String Dptl002 { get; set; }
		/// <summary>
		/// 建立人員；即是欄位DPTL003的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 20)]
		[DisplayName("建立人員")]
		[Newtonsoft.Json.JsonProperty]
		public String Dptl003 { get; set; }
		/// <summary>
		/// 最近使用時間；即是欄位DPTL004的數值。
		/// </summary>
		[Column]
		[DisplayName("最近使用時間")]
		[Newtonsoft.Json.JsonProperty]
		public DateTime? Dptl004 { get; set; }
		/// <summary>
		/// GUID；即是欄位DPTL800的數值。
		/// </summary>
		[Column]
		[DisplayName("GUID")]
		[Newtonsoft.Json.JsonProperty]
		public Guid? Dptl800 { get; set; }
		#endregion



	}

	/// <summary>
	/// WbiDptl
	/// </summary>
	public class WbidptlModel : WbidptlBaseModel
	{
	}
}
