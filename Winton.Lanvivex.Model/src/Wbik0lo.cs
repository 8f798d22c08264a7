/*
 * Maps the layout settings table WBIK0LO to a record type and describes how that table is built,
 * with one row for each combination of K0lo000, K0lo001 and K0lo002. The class attributes use
 * those three values as the key and sort rows by the key, then by K0lo010 and then by K0lo011.
 * GetTableSchema returns the columns and a composite primary key. Each setting comes as a pair: a
 * plain column and a D-suffixed column of the same type, whose display name marks it as the system
 * default.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.Base;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model {
	/// <summary>
	/// 	作業欄位設定檔
	/// </summary>
	[TableName("Wbik0lo"), KeyField("K0lo000,K0lo001,K0lo002"), OrderBy("K0lo000,K0lo001,K0lo002,K0lo010,K0lo011")]
	public class Wbik0loBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema {
		public DbTableSchema GetTableSchema() {
			DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIK0LO");
			// The three key columns are NOT NULL here and carry RequiredField(ValidateAt.DbNet) on
			// their properties. K0lo002 also carries ValidateAt.Web through the combined flags, so
			// a missing page value is validated at both levels.
			tableSchema.AddColumn("K0LO000").SetTypeVarChar(10).SetNotNull();
			tableSchema.AddColumn("K0LO001").SetTypeVarChar(10).SetNotNull();
			tableSchema.AddColumn("K0LO002").SetTypeInt().SetNotNull();
			tableSchema.AddColumn("K0LO003").SetTypeBit();
			// Columns K0LO010 to K0LO014 and their D counterparts are nullable integers with no
			// default in the schema. A row inserted without them therefore holds NULL in those
			// columns.
			tableSchema.AddColumn("K0LO010").SetTypeInt();
			tableSchema.AddColumn("K0LO010D").SetTypeInt();
			tableSchema.AddColumn("K0LO011").SetTypeInt();
			tableSchema.AddColumn("K0LO011D").SetTypeInt();
			tableSchema.AddColumn("K0LO012").SetTypeInt();
			tableSchema.AddColumn("K0LO012D").SetTypeInt();
			tableSchema.AddColumn("K0LO013").SetTypeInt();
			tableSchema.AddColumn("K0LO013D").SetTypeInt();
			tableSchema.AddColumn("K0LO014").SetTypeInt();
			tableSchema.AddColumn("K0LO014D").SetTypeInt();
			// K0LO015 and K0LO015D are bit columns that map to bool? properties.
			tableSchema.AddColumn("K0LO015").SetTypeBit();
			tableSchema.AddColumn("K0LO015D").SetTypeBit();
			// The primary key covers K0LO000, K0LO001 and K0LO002 in the same order as KeyField. A
			// second row with the same operation code, field code and layout page is therefore
			// rejected.
			tableSchema.AddPrimaryKey("PK_WBIK0LO", "K0LO000, K0LO001, K0LO002", true);
			return tableSchema;
		}
		/// <summary>
		/// 	【K0LO000】 作業別代號
		/// </summary>
		[DisplayName("作業別代號"), JsonProperty, Column, RequiredField(ValidateAt.DbNet)]
		public string K0lo000 { get; set; }

		/// <summary>
		/// 	【K0LO001】 欄位代號
		/// </summary>
		[DisplayName("欄位代號"), JsonProperty, Column, RequiredField(ValidateAt.DbNet)]
		public string K0lo001 { get; set; }

		/// <summary>
		/// 	【K0LO002】 佈局頁面
		/// </summary>
		[DisplayName("佈局頁面"), JsonProperty, Column, RequiredField(ValidateAt.DbNet | ValidateAt.Web)]
		public int? K0lo002 { get; set; }

		/// <summary>
		/// 	【K0LO010】 排位置
		/// </summary>
		[DisplayName("排位置"), JsonProperty, Column]
		public int? K0lo010 { get; set; }

		/// <summary>
		/// 	【K0LO010D】 系統預設排位置
		/// </summary>
		[DisplayName("系統預設排位置"), JsonProperty, Column]
		public int? K0lo010d { get; set; }

		/// <summary>
		/// 	【K0LO011】 欄位置
		/// </summary>
		[DisplayName("欄位置"), JsonProperty, Column]
		public int? K0lo011 { get; set; }

		/// <summary>
		/// 	【K0LO011D】 系統預設欄位置
		/// </summary>
		[DisplayName("系統預設欄位置"), JsonProperty, Column]
		public int? K0lo011d { get; set; }

		/// <summary>
		/// 	【K0LO012】 標題長度
		/// </summary>
		[DisplayName("標題長度"), JsonProperty, Column]
		public int? K0lo012 { get; set; }

		/// <summary>
		/// 	【K0LO012D】 系統預設標題長度
		/// </summary>
		[DisplayName("系統預設標題長度"), JsonProperty, Column]
		public int? K0lo012d { get; set; }

		/// <summary>
		/// 	【K0LO013】 內容長度
		/// </summary>
		[DisplayName("內容長度"), JsonProperty, Column]
		public int? K0lo013 { get; set; }

		/// <summary>
		/// 	【K0LO013D】 系統預設內容長度
		/// </summary>
		[DisplayName("系統預設內容長度"), JsonProperty, Column]
		public int? K0lo013d { get; set; }

		/// <summary>
		/// 	【K0LO014】 名稱長度
		/// </summary>
		[DisplayName("名稱長度"), JsonProperty, Column]
		public int? K0lo014 { get; set; }

		/// <summary>
		/// 	【K0LO014D】 系統預設名稱長度
		/// </summary>
		[DisplayName("系統預設名稱長度"), JsonProperty, Column]
		public int? K0lo014d { get; set; }

		/// <summary>
		/// 	【K0LO015】 固定欄位
		/// </summary>
		[DisplayName("固定欄位"), JsonProperty, Column]
		public bool? K0lo015 { get; set; }

		/// <summary>
		/// 	【K0LO015D】 系統預設固定欄位
		/// </summary>
		[DisplayName("系統預設固定欄位"), JsonProperty, Column]
		public bool? K0lo015d { get; set; }
	}

	/// <summary>
	/// 	作業欄位設定檔
	/// </summary>
	public class Wbik0loModel : Wbik0loBaseModel {
	}
}
