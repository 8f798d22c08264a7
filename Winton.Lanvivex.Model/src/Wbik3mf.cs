/*
 * Maps the WBIK3MF table to a record class keyed by operation code, store and template code. The
 * attributes declare those three fields as the ORM key, with a sort that continues by K3mf003 and
 * then the two dates. They also set edit- and save-time checks. GetTableSchema describes the table
 * with no primary key, a non-unique index over the key plus K3MF005, and a unique GUID column
 * filled by the database. Wbik3mfModel adds nothing.
 */
using System;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Model
{
    [TableName("Wbik3mf"), KeyField("K3mf000,K3mf001,K3mf002"), OrderBy("K3mf000,K3mf001,K3mf002,K3mf003,K3mf007,K3mf008")]
    public class Wbik3mfBaseModel : LanvivexActiveRecord, ICustTableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema table = DbTableSchema.New().SetTableName("WBIK3MF");
            table.AddColumn("K3MF000").SetTypeVarChar(10).SetNotNull();
            table.AddColumn("K3MF001").SetTypeVarChar(12).SetNotNull();
            table.AddColumn("K3MF002").SetTypeVarChar(20).SetNotNull();
            table.AddColumn("K3MF003").SetTypeBit();
            table.AddColumn("K3MF004").SetTypeInt();
            table.AddColumn("K3MF005").SetTypeVarChar(20);
            table.AddColumn("K3MF006").SetTypeVarChar(10);
            table.AddColumn("K3MF007").SetTypeDatetime();
            table.AddColumn("K3MF008").SetTypeDatetime();
            table.AddColumn("K3MFA1DAMNT").SetTypeDecimal(7, 25);
            table.AddColumn("K3MF800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
            // The index covers the three key columns plus K3MF005 but is not unique, so it speeds
            // lookups without limiting rows.
            table.AddIndex("IDX_WBIK3MF_000_001_002_005", "K3MF000, K3MF001, K3MF002, K3MF005");
            // K3MF800 is the table's only unique constraint. The database therefore does not stop
            // two rows sharing K3MF000, K3MF001 and K3MF002, even though the ORM treats those
            // three as the key.
            table.AddUnique("IDX_WBIK3MF_K3MF800", "K3MF800");
            return table;
        }

        [RequiredField(ValidateAt.Edit), Column, JsonProperty, DisplayName("作業別代號"), MaxStringLength(ValidateAt.Save, 10)] public string K3mf000 { get; set; }

        /// <summary>
        /// 門市
        /// </summary>
        [Column, JsonProperty, DisplayName("門市"), RequiredField(ValidateAt.Edit), MaxStringLength(ValidateAt.Save, 6)] public string K3mf001 { get; set; }

        /// <summary>
        /// 作業別底稿代號
        /// </summary>
        [RequiredField(ValidateAt.Edit), Column, JsonProperty, MaxStringLength(ValidateAt.Save, 20), DisplayName("作業別底稿代號")] public string K3mf002 { get; set; }
        /// <summary>
        /// K3mf003 maps a nullable bit, so null and false are distinct values here.
        /// </summary>
        [Column, JsonProperty, DisplayName("當前啟用底稿")] public bool? K3mf003 { get; set; }
        [Column, JsonProperty, DisplayName("底稿類型")] public int? K3mf004 { get; set; }
        [Column, JsonProperty, MaxStringLength(ValidateAt.Save, 20), DisplayName("底稿識別碼（版本）")] public string K3mf005 { get; set; }
        [Column, JsonProperty, DisplayName("叫貨對象"), MaxStringLength(ValidateAt.Save, 10)] public string K3mf006 { get; set; }
        /// <summary>
        /// K3mf007 and K3mf008 are both nullable, and nothing in this class requires the start date
        /// to precede the end date.
        /// </summary>
        [Column, JsonProperty, DisplayName("有效起始日期")] public DateTime? K3mf007 { get; set; }
        [Column, JsonProperty, DisplayName("有效截止日期")] public DateTime? K3mf008 { get; set; }
        [Column, JsonProperty, DisplayName("起叫金額")] public decimal? K3mfa1damnt { get; set; }
        [Column, JsonProperty, DisplayName("GUID")] public Guid? K3mf800 { get; set; }
    }

    public class Wbik3mfModel : Wbik3mfBaseModel
    {
    }
}
