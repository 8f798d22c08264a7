/*
 * Maps the WBIPICT table onto an active-record model: GetTableSchema describes the columns, an
 * index and the primary key for the ORM, and the attributed properties carry each row's values,
 * JSON serialization, display names and length checks. Rows are sorted by Pict700 then Pict002 and
 * identified by Pict800, which is both the KeyField and the primary key. WbipictModel derives from
 * this class without adding members.
 */
namespace Winton.Apos.Model
{
    using Winton.Core;
    using Winton.Core.MicroOrm;
    using Winton.Lanvivex.Resource;
    using Newtonsoft.Json;
    using System;
    
    /// <summary>
    /// 本類別為自動產生, 請勿任意修改!!!
    /// </summary>
    [TableName("Wbipict"), OrderBy("Pict700,Pict002"), KeyField("Pict800")]
    public class WbipictBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            // A new schema object is built on every call; column names here are upper case while
            // the properties use mixed case such as Pict800.
            var t = DbTableSchema.New().SetTableName("WBIPICT");

            t.AddColumn("PICT001").SetTypeVarChar(250).SetNotNull();
            t.AddColumn("PICT002").SetTypeVarChar(250);
            t.AddColumn("PICT003").SetTypeVarChar(10);
            t.AddColumn("PICT004").SetTypeInt();
            // PICT700 is NOT NULL in the table while its property is a nullable Guid with no
            // required check, so a row needs it set before insert.
            t.AddColumn("PICT700").SetTypeUniqueidentifier().SetNotNull();
            // The newid() default lets the database fill PICT800 when an insert omits it; the
            // property is still marked required at the Insert stage.
            t.AddColumn("PICT800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
            t.AddColumn("PICT996").SetTypeVarChar(20);
            t.AddColumn("PICT997").SetTypeDatetime();

            // Indexes PICT700, the first OrderBy column.
            t.AddIndex("IDX_WBIPICT_PICT700", "PICT700");
            t.AddPrimaryKey("PK_WBIPICT", "PICT800", true);

            return t;
        }
    
        /// <summary>系統檔名</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 250), DisplayName("系統檔名")]
        public string Pict001 { get; set; }
    
        /// <summary>原始檔名</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 250), DisplayName("原始檔名")]
        public string Pict002 { get; set; }
    
        /// <summary>附檔名</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 10), DisplayName("附檔名")]
        public string Pict003 { get; set; }
    
        /// <summary>檔案大小</summary>
        [JsonProperty, Column, DisplayName("檔案大小")]
        public int? Pict004 { get; set; }
    
        /// <summary>MFGUID</summary>
        [JsonProperty, Column, DisplayName("MFGUID")]
        public Guid? Pict700 { get; set; }
    
        /// <summary>GUID</summary>
        [JsonProperty, Column, RequiredField(ValidateAt.Insert), DisplayName("GUID")]
        public Guid? Pict800 { get; set; }
    
        /// <summary>建立者</summary>
        [JsonProperty, Column, MaxStringLength(ValidateAt.Update, 20), DisplayName("建立者")]
        public string Pict996 { get; set; }
    
        /// <summary>建立時間</summary>
        [JsonProperty, Column, DisplayName("建立時間")]
        public DateTime? Pict997 { get; set; }
    }
}
