/*
 * Maps the WBIK6MF table, freight-fee rules per fee code and store, to a record class. Each rule
 * holds a starting amount, weight bands with their fees, a free-freight threshold, a validity
 * period, an enabled flag, a unit and a template code. The ORM attributes key records by the GUID
 * K6mf800 and sort by code, store, dates and flag. GetTableSchema puts the primary key on K6MF001
 * and K6MF003, so the table rejects a second row for the same code and store.
 */
using System;
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The ORM key is the GUID alone, not the primary key columns, so a record is identified in
    /// code by K6mf800 while the database enforces uniqueness on code plus store.
    /// </summary>
    [TableName("Wbik6mf"), OrderBy("K6mf001,K6mf003,K6mf010,K6mf011,K6mf012"), KeyField("K6mf800")]
    public class Wbik6mfBaseModel : LanvivexActiveRecord, ICustTableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema table = DbTableSchema.New().SetTableName("WBIK6MF");
            table.AddColumn("K6MF001").SetTypeVarChar(20).SetNotNull();
            table.AddColumn("K6MF002").SetTypeVarChar(30);
            table.AddColumn("K6MF003").SetTypeVarChar(12).SetNotNull();
            table.AddColumn("K6MF004").SetTypeDecimal(7, 25);
            table.AddColumn("K6MF005").SetTypeDecimal(7, 25);
            table.AddColumn("K6MF006").SetTypeDecimal(7, 25);
            table.AddColumn("K6MF007").SetTypeDecimal(7, 25);
            table.AddColumn("K6MF008").SetTypeDecimal(7, 25);
            table.AddColumn("K6MF009").SetTypeDecimal(7, 25);
            // K6MF010, K6MF012, K6MF013 and K6MF014 are NOT NULL, yet their properties are
            // nullable with no RequiredField, so each must be set before a save reaches the
            // database.
            table.AddColumn("K6MF010").SetTypeDatetime().SetNotNull();
            table.AddColumn("K6MF011").SetTypeDatetime();
            table.AddColumn("K6MF012").SetTypeBit().SetNotNull();
            table.AddColumn("K6MF013").SetTypeVarChar(12).SetNotNull();
            table.AddColumn("K6MF014").SetTypeVarChar(30).SetNotNull();
            table.AddColumn("K6MF015").SetTypeDecimal(7, 25);
            table.AddColumn("K6MF016").SetTypeVarChar(10);
            // K6MF800 is NOT NULL and, unlike the GUID columns of the other tables here, has no
            // newid() default, so the caller must assign it. RequiredField on K6mf800 checks this
            // at edit time.
            table.AddColumn("K6MF800").SetTypeUniqueidentifier().SetNotNull();
            table.AddPrimaryKey("PK_WBIK6MF", "K6MF001, K6MF003", true);
            return table;
        }

        [Column, JsonProperty, DisplayName("運費代號"), MaxStringLength(ValidateAt.Save, 20), RequiredField(ValidateAt.Edit)] public string K6mf001 { get; set; }
        [Column, JsonProperty, MaxStringLength(ValidateAt.Save, 30), DisplayName("運費名稱")] public string K6mf002 { get; set; }
        [Column, JsonProperty, MaxStringLength(ValidateAt.Save, 6), DisplayName("門市"), RequiredField(ValidateAt.Edit)] public string K6mf003 { get; set; }
        [Column, JsonProperty, DisplayName("起算金額")] public decimal? K6mf004 { get; set; }
        [Column, JsonProperty, DisplayName("低於重量")] public decimal? K6mf005 { get; set; }
        [Column, JsonProperty, DisplayName("低於重量運費")] public decimal? K6mf006 { get; set; }
        [Column, JsonProperty, DisplayName("超過重量")] public decimal? K6mf007 { get; set; }
        [Column, JsonProperty, DisplayName("超過每單位重量")] public decimal? K6mf008 { get; set; }
        [Column, JsonProperty, DisplayName("超過每單位運費")] public decimal? K6mf009 { get; set; }
        [Column, JsonProperty, DisplayName("起始日期")] public DateTime? K6mf010 { get; set; }
        [Column, JsonProperty, DisplayName("截止日期")] public DateTime? K6mf011 { get; set; }
        [Column, JsonProperty, DisplayName("啟用")] public bool? K6mf012 { get; set; }
        [Column, JsonProperty, DisplayName("計量單位"), MaxStringLength(ValidateAt.Save, 6)] public string K6mf013 { get; set; }
        [Column, MaxStringLength(ValidateAt.Save, 30), JsonProperty, DisplayName("計量單位名稱")] public string K6mf014 { get; set; }
        [Column, JsonProperty, DisplayName("高於叫貨金額免運費")] public decimal? K6mf015 { get; set; }
        /// <summary>
        /// K6mf016 carries no MaxStringLength, so the 10-character column is the only limit on its
        /// length.
        /// </summary>
        [Column, JsonProperty, DisplayName("底稿代號")] public string K6mf016 { get; set; }
        [Column, JsonProperty, DisplayName("GUID"), RequiredField(ValidateAt.Edit)] public Guid? K6mf800 { get; set; }
    }

    public class Wbik6mfModel : Wbik6mfBaseModel
    {
    }
}
