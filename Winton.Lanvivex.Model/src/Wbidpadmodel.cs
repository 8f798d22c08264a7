/*
 * Maps the WBIDPAD table to WbidpadBaseModel for the micro ORM, keyed by Dpad001 and sorted by
 * Dpad001 then Dpad004. GetTableSchema describes the same table. WbidpadModel adds no members.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Winton.Lanvivex.Model
{
	using Winton.Core.MicroOrm;
	using Winton.Apos.Model;

	/// <summary>
	/// WbiDpad
	/// </summary>
	[TableName("Wbidpad")]
	[KeyField("Dpad001")]
	[OrderBy("Dpad001, Dpad004")]
	public class WbidpadBaseModel : LanvivexActiveRecord, Winton.Core.ICustTableSchema, Winton.Core.ITableSchema, Winton.Apos.Model.ILanvivexTableSchema
	{
		/// <summary>
		/// 取得資料庫Table的定義；在Code裡自訂的table，得透過此method取得定義，ORM才知道該如何Create與Read與Update與Delete。
		/// </summary>
		/// <returns><see cref="Winton.Core.DbTableSchema"/>定義。</returns>
		public Winton.Core.DbTableSchema GetTableSchema()
		{
			// WBIDPAD is given no primary key, and each column matches the property of the same
			// name in upper case.
			var schema = Winton.Core.DbTableSchema.New().SetTableName("WBIDPAD");
			// The store code column allows 12 characters, while Dpad001 is checked against 6 at
			// Save and is required at Init.
			schema.AddColumn("DPAD001").SetTypeVarChar(12).SetNotNull();
			// NOT NULL, so Dpad002 needs a value before writing. The column and the Save check
			// both allow 200 characters.
			schema.AddColumn("DPAD002").SetTypeVarChar(200).SetNotNull();
			schema.AddColumn("DPAD003").SetTypeVarChar(20);
			// NOT NULL, so Dpad004 needs a value before writing. Within each store, rows sort by
			// this time.
			schema.AddColumn("DPAD004").SetTypeDatetime().SetNotNull();
			// NOT NULL, so Dpad800 needs a value before writing, even though no attribute on the
			// property requires it.
			schema.AddColumn("DPAD800").SetTypeUniqueidentifier().SetNotNull();
			return schema;
		}





		#region 欄位屬性

		/// <summary>
		/// 門市代號；即是欄位DPAD001的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 6)]
		[RequiredField(ValidateAt.Init)]
		[DisplayName("門市代號")]
		[Newtonsoft.Json.JsonProperty]
		public String Dpad001 { get; set; }
		/// <summary>
		/// 送貨地址；即是欄位DPAD002的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 200)]
		[DisplayName("送貨地址")]
		[Newtonsoft.Json.JsonProperty]
		public String Dpad002 { get; set; }
		/// <summary>
		/// 建立人員；即是欄位DPAD003的數值。
		/// </summary>
		[Column]
		[MaxStringLength(ValidateAt.Save, 20)]
		[DisplayName("建立人員")]
		[Newtonsoft.Json.JsonProperty]
		public String Dpad003 { get; set; }
		/// <summary>
		/// 最近使用時間；即是欄位DPAD004的數值。
		/// </summary>
		[Column]
		[DisplayName("最近使用時間")]
		[Newtonsoft.Json.JsonProperty]
		public DateTime? Dpad004 { get; set; }
		/// <summary>
		/// GUID；即是欄位DPAD800的數值。
		/// </summary>
		[Column]
		[DisplayName("GUID")]
		[Newtonsoft.Json.JsonProperty]
		public Guid? Dpad800 { get; set; }
		#endregion



	}

	/// <summary>
	/// WbiDpad
	/// </summary>
	public class WbidpadModel : WbidpadBaseModel
	{
	}
}
