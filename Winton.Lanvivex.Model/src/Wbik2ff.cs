/*
 * Maps the WBIK2FF table to a record class. The attributes on Wbik2ffBaseModel bind each property
 * to a column, name the five-part key and sort order, and set edit- and save-time checks, while
 * GetTableSchema describes the same columns for building the table. Wbik2ffModel adds nothing.
 */
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
    [TableName("Wbik2ff"), KeyField("K2ff000,K2ff001,K2ff002,K2ff003,K2ff004"), OrderBy("K2ff000,K2ff001,K2ff002,K2ff003,K2ff004")]
    public class Wbik2ffBaseModel : LanvivexActiveRecord, ICustTableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema table = DbTableSchema.New().SetTableName("WBIK2FF");

            table.AddColumn("K2FF000").SetTypeVarChar(10).SetNotNull();
            table.AddColumn("K2FF001").SetTypeVarChar(10).SetNotNull();
            table.AddColumn("K2FF002").SetTypeInt().SetNotNull();
            table.AddColumn("K2FF003").SetTypeVarChar(15).SetNotNull();
            table.AddColumn("K2FF004").SetTypeInt().SetNotNull();
            table.AddColumn("K2FF005").SetTypeVarChar(10);
            table.AddColumn("K2FF006").SetTypeVarChar(50);
            // The primary key spans all five NOT NULL columns, so two rows clash only when every
            // one of the five values matches.
            table.AddPrimaryKey("PK_WBIK2FF", "K2FF000, K2FF001, K2FF002, K2FF003, K2FF004", true);
            return table;
        }

        [RequiredField(ValidateAt.Edit), Column, JsonProperty, DisplayName("作業別代號")] public string K2ff000 { get; set; }
        [RequiredField(ValidateAt.Edit), Column, JsonProperty, DisplayName("欄位代號")] public string K2ff001 { get; set; }
        /// <summary>
        /// K2ff002 is checked at both edit and save because the flags combine with |, while K2ff000
        /// and K2ff001 are checked at edit only.
        /// </summary>
        [RequiredField(ValidateAt.Edit | ValidateAt.Save), Column, JsonProperty, DisplayName("佈局環境")] public int? K2ff002 { get; set; }
        /// <summary>
        /// K2ff003 and K2ff004 carry no RequiredField, yet their columns are NOT NULL key parts, so
        /// the caller must set both before a save reaches the database.
        /// </summary>
        [Column, JsonProperty, DisplayName("功能代號")] public string K2ff003 { get; set; }
        [Column, JsonProperty, DisplayName("擴充欄位序號")] public int? K2ff004 { get; set; }
        [Column, JsonProperty, DisplayName("擴充值")] public string K2ff005 { get; set; }
        [Column, JsonProperty, DisplayName("擴充說明")] public string K2ff006 { get; set; }
    }

    public class Wbik2ffModel : Wbik2ffBaseModel
    {
    }
}
