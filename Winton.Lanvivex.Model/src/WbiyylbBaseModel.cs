/*
 * Maps a row of WBIYYLB, a reason category tied to an operation code. The record layer keys rows
 * by the GUID Yylb800, while the table's primary key is the pair of YYLB001 and YYLB003. Rows sort
 * by operation code, then category, then name. String lengths are checked only at import, and
 * Yylb001 and Yylb800 are required at save.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 程式名稱：原因類別維護作業  
    /// 程式代號：WBIYYLB
    /// </summary>
    [KeyField(@"Yylb800")]
    [TableName(@"Wbiyylb")]
    [OrderBy(@"Yylb003, Yylb001, Yylb002")]
    public class WbiyylbBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIYYLB");
            tableSchema.AddColumn("YYLB000").SetTypeVarChar(10);
            tableSchema.AddColumn("YYLB001").SetTypeVarChar(10).SetNotNull();
            // YYLB002 is NOT NULL here, but its property only has the 40-character limit checked
            // at import.
            tableSchema.AddColumn("YYLB002").SetTypeVarChar(40).SetNotNull();
            tableSchema.AddColumn("YYLB003").SetTypeVarChar(10).SetNotNull();
            // No property in this class maps to YYLB710 or the YYLB996–999 columns.
            tableSchema.AddColumn("YYLB710").SetTypeVarChar(12);
            tableSchema.AddColumn("YYLB800").SetTypeUniqueidentifier().SetNotNull();
            tableSchema.AddColumn("YYLB996").SetTypeVarChar(20);
            tableSchema.AddColumn("YYLB997").SetTypeDatetime();
            tableSchema.AddColumn("YYLB998").SetTypeVarChar(20);
            tableSchema.AddColumn("YYLB999").SetTypeDatetime();
            // The two key columns are passed as one comma-separated string, giving a composite key
            // in which each category code is unique within an operation code. Yylb001 is required
            // at save, but Yylb003 has no RequiredField.
            tableSchema.AddPrimaryKey("PK_WBIYYLB", "YYLB001, YYLB003", true);
            return tableSchema;
        }

		/// <summary>
		/// 作業別(Column:Yylb000)
		/// </summary>
		[DisplayName(@"作業別")]
		[Column]
		[MaxStringLength(ValidateAt.Import, 10)]
		[JsonProperty]
		public string Yylb000 { get; set; }

		/// <summary>
		/// 原因類別(Column:Yylb001)
		/// </summary>
		[DisplayName(@"原因類別")]
		[Column]
		[RequiredField(ValidateAt.Save)]
		[MaxStringLength(ValidateAt.Import, 10)]
		[JsonProperty]
		public string Yylb001 { get; set; }

		/// <summary>
		/// 原因名稱(Column:Yylb002)
		/// </summary>
		[DisplayName(@"原因名稱")]
		[Column]
		[MaxStringLength(ValidateAt.Import, 40)]
		[JsonProperty]
		public string Yylb002 { get; set; }

		/// <summary>
		/// 作業別代號(Column:Yylb003)
		/// </summary>
		[DisplayName(@"作業別代號")]
		[Column]
		[MaxStringLength(ValidateAt.Import, 10)]
		[JsonProperty]
		public string Yylb003 { get; set; }

		/// <summary>
		/// GUID(Column:Yylb800)
		/// </summary>
		[DisplayName(@"GUID")]
		[Column]
		[RequiredField(ValidateAt.Save)]
		[JsonProperty]
		public System.Guid? Yylb800 { get; set; }
    }
}
