/*
 * Maps the item data table WBIK0IT to a record type and describes how that table is built. The
 * attributes on Wbik0itBaseModel tie each property to a column, name K0it800 as the key, and sort
 * rows by K0it000, K0it001 and then K0it012. The validation attributes check required values at
 * the DbNet level and string lengths at the Web level. GetTableSchema returns a DbTableSchema
 * listing the columns, their types and defaults, one index and one unique constraint. Wbik0itModel
 * adds nothing and inherits all of this.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.Base;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model {
	/// <summary>
	/// 	品號資料檔
	/// </summary>
	[KeyField("K0it800"), TableName("Wbik0it"), OrderBy("K0it000,K0it001,K0it012")]
	public class Wbik0itBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema {
		/// <summary>
		/// Starts a new schema from DbTableSchema.New() on each call. Each AddColumn call returns
		/// an object whose setters chain, so one line fully defines one column before the index and
		/// unique constraint are added at the end.
		/// </summary>
		public DbTableSchema GetTableSchema() {
			DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIK0IT");
			// Besides K0IT800, K0IT000 and K0IT001 are the only NOT NULL columns. This matches
			// RequiredField(ValidateAt.DbNet) on K0it000 and K0it001, and their 20-character size
			// matches MaxStringLength(ValidateAt.Web, 20) on those properties, so a change to
			// either side should be made on the other as well.
			tableSchema.AddColumn("K0IT000").SetTypeVarChar(20).SetNotNull();
			tableSchema.AddColumn("K0IT001").SetTypeVarChar(20).SetNotNull();
			tableSchema.AddColumn("K0IT002").SetTypeVarChar(30);
			tableSchema.AddColumn("K0IT003").SetTypeVarChar(30);
			// The D-suffixed columns K0IT003D, K0IT005D, K0IT011D, K0IT012D and K0IT013D are
			// separate varchar columns with their own sizes, each backed by its own string
			// property.
			tableSchema.AddColumn("K0IT003D").SetTypeVarChar(200);
			tableSchema.AddColumn("K0IT004").SetTypeVarChar(30);
			tableSchema.AddColumn("K0IT005").SetTypeVarChar(30);
			tableSchema.AddColumn("K0IT005D").SetTypeVarChar(10);
			tableSchema.AddColumn("K0IT011").SetTypeVarChar(30);
			tableSchema.AddColumn("K0IT011D").SetTypeVarChar(10);
			tableSchema.AddColumn("K0IT012").SetTypeVarChar(30);
			tableSchema.AddColumn("K0IT012D").SetTypeVarChar(30);
			tableSchema.AddColumn("K0IT013").SetTypeVarChar(30);
			tableSchema.AddColumn("K0IT013D").SetTypeVarChar(30);
			// The seven numeric columns K0IT101 through K0IT301 all use SetTypeDecimal(7, 25) and
			// map to decimal? properties, so an unset value stays null and is not read as zero.
			tableSchema.AddColumn("K0IT101").SetTypeDecimal(7, 25);
			tableSchema.AddColumn("K0IT102").SetTypeDecimal(7, 25);
			tableSchema.AddColumn("K0IT103").SetTypeDecimal(7, 25);
			tableSchema.AddColumn("K0IT104").SetTypeDecimal(7, 25);
			tableSchema.AddColumn("K0IT201").SetTypeDecimal(7, 25);
			tableSchema.AddColumn("K0IT202").SetTypeDecimal(7, 25);
			tableSchema.AddColumn("K0IT301").SetTypeDecimal(7, 25);
			// K0IT401 is the only integer column given a default. When an insert omits it, the
			// database stores 0, while an omitted K0IT402 is left NULL.
			tableSchema.AddColumn("K0IT401").SetTypeInt().SetDefault("0");
			tableSchema.AddColumn("K0IT402").SetTypeInt();
			// K0IT403 and K0IT404 are datetime columns, and K0IT405 to K0IT408 are bit columns.
			// None of them is NOT NULL and their properties are nullable, so null, true and false
			// can all be stored.
			tableSchema.AddColumn("K0IT403").SetTypeDatetime();
			tableSchema.AddColumn("K0IT404").SetTypeDatetime();
			tableSchema.AddColumn("K0IT405").SetTypeBit();
			tableSchema.AddColumn("K0IT406").SetTypeBit();
			tableSchema.AddColumn("K0IT407").SetTypeBit();
			tableSchema.AddColumn("K0IT408").SetTypeBit();
			tableSchema.AddColumn("K0IT500").SetTypeVarChar(20);
			// K0IT800 is the record key named in KeyField. It is NOT NULL with the SQL Server
			// default newid(), so an insert that leaves it out gets a newly generated GUID, and
			// the unique constraint added below keeps every value distinct.
			tableSchema.AddColumn("K0IT800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
			// The index keys on K0IT000, then K0IT500, then K0IT001. A query that filters on
			// K0IT000 alone, or on K0IT000 together with K0IT500, can use its leading columns.
			tableSchema.AddIndex("IDX_WBIK0IT_000_001_500", "K0IT000, K0IT500, K0IT001");
			// Uniqueness of K0IT800 comes from this unique constraint alone. The schema declares
			// no primary key for WBIK0IT.
			tableSchema.AddUnique("IDX_WBIK0IT_K0IT800", "K0IT800");
			return tableSchema;
		}
		/// <summary>
		/// 	【K0IT000】 作業別底稿代號
		/// </summary>
		[DisplayName("作業別底稿代號"), JsonProperty, Column, RequiredField(ValidateAt.DbNet), MaxStringLength(ValidateAt.Web, 20)]
		public string K0it000 { get; set; }

		/// <summary>
		/// 	【K0IT001】 品號
		/// </summary>
		[DisplayName("品號"), JsonProperty, Column, RequiredField(ValidateAt.DbNet), MaxStringLength(ValidateAt.Web, 20)]
		public string K0it001 { get; set; }

		/// <summary>
		/// 	【K0IT002】 品名
		/// </summary>
		[DisplayName("品名"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 30)]
		public string K0it002 { get; set; }

		/// <summary>
		/// 	【K0IT003】 規格
		/// </summary>
		[DisplayName("規格"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 30)]
		public string K0it003 { get; set; }

		/// <summary>
		/// 	【K0IT003D】 描述
		/// </summary>
		[DisplayName("描述"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 200)]
		public string K0it003d { get; set; }

		/// <summary>
		/// 	【K0IT004】 類別名稱
		/// </summary>
		[DisplayName("類別名稱"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 30)]
		public string K0it004 { get; set; }

		/// <summary>
		/// 	【K0IT005】 單位名稱
		/// </summary>
		[DisplayName("單位名稱"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 30)]
		public string K0it005 { get; set; }

		/// <summary>
		/// 	【K0IT005D】 單位
		/// </summary>
		[DisplayName("單位"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 10)]
		public string K0it005d { get; set; }

		/// <summary>
		/// 	【K0IT011】 大單位名稱
		/// </summary>
		[DisplayName("大單位名稱"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 30)]
		public string K0it011 { get; set; }

		/// <summary>
		/// 	【K0IT011D】 大單位
		/// </summary>
		[DisplayName("大單位"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 10)]
		public string K0it011d { get; set; }

		/// <summary>
		/// 	【K0IT012】 中單位名稱
		/// </summary>
		[DisplayName("中單位名稱"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 30), RequiredField(ValidateAt.DbNet)]
		public string K0it012 { get; set; }

		/// <summary>
		/// 	【K0IT012D】 中單位
		/// </summary>
		[DisplayName("中單位"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 10)]
		public string K0it012d { get; set; }

		/// <summary>
		/// 	【K0IT013】 小單位名稱
		/// </summary>
		[DisplayName("小單位名稱"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 30)]
		public string K0it013 { get; set; }

		/// <summary>
		/// 	【K0IT013D】 小單位
		/// </summary>
		[DisplayName("小單位"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 10)]
		public string K0it013d { get; set; }

		/// <summary>
		/// 	【K0IT101】 上限數量
		/// </summary>
		[DisplayName("上限數量"), JsonProperty, Column]
		public decimal? K0it101 { get; set; }

		/// <summary>
		/// 	【K0IT102】 下限數量
		/// </summary>
		[DisplayName("下限數量"), JsonProperty, Column]
		public decimal? K0it102 { get; set; }

		/// <summary>
		/// 	【K0IT103】 數量(1)
		/// </summary>
		[DisplayName("數量(1)"), JsonProperty, Column]
		public decimal? K0it103 { get; set; }

		/// <summary>
		/// 	【K0IT104】 數量(2)
		/// </summary>
		[DisplayName("數量(2)"), JsonProperty, Column]
		public decimal? K0it104 { get; set; }

		/// <summary>
		/// 	【K0IT201】 單價
		/// </summary>
		[DisplayName("單價"), JsonProperty, Column]
		public decimal? K0it201 { get; set; }

		/// <summary>
		/// 	【K0IT202】 金額(2)
		/// </summary>
		[DisplayName("金額(2)"), JsonProperty, Column]
		public decimal? K0it202 { get; set; }

		/// <summary>
		/// 	【K0IT301】 倍數
		/// </summary>
		[DisplayName("倍數"), JsonProperty, Column]
		public decimal? K0it301 { get; set; }

		/// <summary>
		/// 	【K0IT401】 類別序號
		/// </summary>
		[DisplayName("類別序號"), JsonProperty, Column]
		public int? K0it401 { get; set; }

		/// <summary>
		/// 	【K0IT402】 品號序號
		/// </summary>
		[DisplayName("品號序號"), JsonProperty, Column]
		public int? K0it402 { get; set; }

		/// <summary>
		/// 	【K0IT403】 備用二
		/// </summary>
		[DisplayName("備用二"), JsonProperty, Column]
		public DateTime? K0it403 { get; set; }

		/// <summary>
		/// 	【K0IT404】 備用三
		/// </summary>
		[DisplayName("備用三"), JsonProperty, Column]
		public DateTime? K0it404 { get; set; }

		/// <summary>
		/// 	【K0IT405】 暫不供貨
		/// </summary>
		[DisplayName("暫不供貨"), JsonProperty, Column]
		public bool? K0it405 { get; set; }

		/// <summary>
		/// 	【K0IT406】 分量計價
		/// </summary>
		[DisplayName("分量計價"), JsonProperty, Column]
		public bool? K0it406 { get; set; }

		/// <summary>
		/// 	【K0IT407】 需盤點的中要品號
		/// </summary>
		[DisplayName("需盤點的中要品號"), JsonProperty, Column]
		public bool? K0it407 { get; set; }

		/// <summary>
		/// 	【K0IT408】 品號不參與叫貨預測
		/// </summary>
		[DisplayName("品號不參與叫貨預測"), JsonProperty, Column]
		public bool? K0it408 { get; set; }

		/// <summary>
		/// 	【K0IT500】 底稿識別碼（版本）
		/// </summary>
		[DisplayName("底稿識別碼（版本）"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 20)]
		public string K0it500 { get; set; }

		/// <summary>
		/// 	【K0IT501】 配送週次
		/// </summary>
		[DisplayName("配送週次"), JsonProperty, Column, MaxStringLength(ValidateAt.Web, 50)]
		public string K0it501 { get; set; }

		/// <summary>
		/// 	【K0IT502】 備用四
		/// </summary>
		[DisplayName("備用四"), JsonProperty, Column]
		public DateTime? K0it502 { get; set; }

		/// <summary>
		/// 	【K0IT800】 GUID
		/// </summary>
		[DisplayName("GUID"), JsonProperty, Column, RequiredField(ValidateAt.DbNet)]
		public Guid? K0it800 { get; set; }
	}

	/// <summary>
	/// 	品號資料檔
	/// </summary>
	public class Wbik0itModel : Wbik0itBaseModel {
	}
}
