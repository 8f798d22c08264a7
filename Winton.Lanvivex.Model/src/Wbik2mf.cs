/*
 * Maps the WBIK2MF table, one row per store, to a record class. Wbik2mfBaseModel's attributes bind
 * each property to a column, key and sort records by K2mf001, and apply edit- and save-time
 * checks. GetTableSchema describes the same table for building it, with a primary key on K2MF001,
 * a unique index on K2MF050, and a GUID column the database fills itself. Wbik2mfModel adds
 * nothing.
 */
using System;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// KeyField names the same single column that the schema below makes the primary key, so the
    /// ORM key and the database key agree.
    /// </summary>
    [TableName("Wbik2mf"), KeyField("K2mf001"), OrderBy("K2mf001")]
    public class Wbik2mfBaseModel : LanvivexActiveRecord, ICustTableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema table = DbTableSchema.New().SetTableName("WBIK2MF");
            table.AddColumn("K2MF001").SetTypeVarChar(12).SetNotNull();
            table.AddColumn("K2MF002").SetTypeVarChar(30);
            table.AddColumn("K2MF003").SetTypeVarChar(20);
            // K2MF004 and K2MF013 are nullable bit columns, read into bool? properties, so a row
            // can hold true, false or no value at all.
            table.AddColumn("K2MF004").SetTypeBit();
            table.AddColumn("K2MF005").SetTypeVarChar(12);
            table.AddColumn("K2MF006").SetTypeVarChar(20);
            table.AddColumn("K2MF007").SetTypeVarChar(10);
            table.AddColumn("K2MF008").SetTypeVarChar(20);
            table.AddColumn("K2MF009").SetTypeVarChar(100);
            table.AddColumn("K2MF010").SetTypeVarChar(20);
            table.AddColumn("K2MF011").SetTypeVarChar(12);
            table.AddColumn("K2MF012").SetTypeDecimal(7, 25);
            table.AddColumn("K2MF013").SetTypeBit();
            table.AddColumn("K2MF014").SetTypeInt();
            table.AddColumn("K2MF015").SetTypeInt();
            table.AddColumn("K2MF016").SetTypeInt();
            table.AddColumn("K2MF050").SetTypeVarChar(12);
            // K2MF800 is NOT NULL but defaults to newid(), so an insert that omits the column gets
            // a new GUID from the database instead of failing.
            table.AddColumn("K2MF800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
            // K2MF050 is nullable but has a unique index, so no two stores can share the same
            // non-empty full code.
            table.AddUnique("IX_WBIK2MF_K2MF050", "K2MF050");
            table.AddPrimaryKey("PK_WBIK2MF", "K2MF001", true);
            return table;
        }
        /// <summary>
        /// K2mf001 must be present before an edit passes validation, because it is the only column
        /// that tells one store record from another.
        /// </summary>
        [RequiredField(ValidateAt.Edit), MaxStringLength(ValidateAt.Save, 10), Column, JsonProperty, DisplayName("門市代號")]public string K2mf001 { get; set; }
        [Column, JsonProperty, MaxStringLength(ValidateAt.Save, 6), DisplayName("門市名稱")] public string K2mf002 { get; set; }
        [Column, JsonProperty, MaxStringLength(ValidateAt.Save, 6), DisplayName("密碼")] public string K2mf003 { get; set; }
        [Column, JsonProperty, DisplayName("總部否")] public bool? K2mf004 { get; set; }
        [Column, JsonProperty, DisplayName("父門市代號"), MaxStringLength(ValidateAt.Save, 6)] public string K2mf005 { get; set; }
        [Column, JsonProperty, DisplayName("地區編碼"), MaxStringLength(ValidateAt.Save, 4)] public string K2mf006 { get; set; }
        [Column, JsonProperty, DisplayName("營業類別"), MaxStringLength(ValidateAt.Save, 1)] public string K2mf007 { get; set; }
        [Column, JsonProperty, DisplayName("負責人"), MaxStringLength(ValidateAt.Save, 8)] public string K2mf008 { get; set; }
        [Column, JsonProperty, MaxStringLength(ValidateAt.Save, 100), DisplayName("門市地址")] public string K2mf009 { get; set; }
        [Column, JsonProperty, DisplayName("電話"), MaxStringLength(ValidateAt.Save, 200)] public string K2mf010 { get; set; }
        [Column, JsonProperty, DisplayName("庫別代號"), MaxStringLength(ValidateAt.Save, 6)] public string K2mf011 { get; set; }
        [Column, JsonProperty, DisplayName("門市折扣率")] public decimal? K2mf012 { get; set; }
        [Column, JsonProperty, DisplayName("區域總部")] public bool? K2mf013 { get; set; }
        /// <summary>
        /// K2mf014, K2mf015 and K2mf016 are plain nullable ints with no range check in this class,
        /// so any int value, or none, is accepted before saving.
        /// </summary>
        [Column, JsonProperty, DisplayName("字體大小")] public int? K2mf014 { get; set; }
        [Column, JsonProperty, DisplayName("門市狀態")] public int? K2mf015 { get; set; }

        /// <summary>
        /// BW可延遲收貨天數
        /// </summary>
        [Column, JsonProperty, DisplayName("BW可延遲收貨天數")]
        public int? K2mf016 { get; set; }

        [Column, MaxStringLength(ValidateAt.Save, 12), JsonProperty, DisplayName("門市全碼")] public string K2mf050 { get; set; }
        /// <summary>
        /// The property is nullable although its column is NOT NULL, so a new record can leave it
        /// empty and rely on the newid() default.
        /// </summary>
        [Column, JsonProperty, DisplayName("GUID")] public Guid? K2mf800 { get; set; }
    }

    public class Wbik2mfModel : Wbik2mfBaseModel
    {
    }
}
