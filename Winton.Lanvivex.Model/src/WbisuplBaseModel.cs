/*
 * Maps one row of the Wbisupl table to an active-record object, identified by the pair Supl001 and
 * Supl004 rather than by a single Guid. As in the other table models, attributes on the class and
 * properties drive binding, JSON serialization, display names and validation. GetTableSchema
 * builds the physical table separately, so both must be edited together. Both key properties are
 * required on create, and every string length limit here is checked at ValidateAt.Read.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Core;
    using Core.MicroOrm;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    
    /// <summary>
    /// KeyField and OrderBy list the same two fields in the same order, so sorting follows the
    /// composite key: by Supl001, then by Supl004 among rows sharing a Supl001.
    /// </summary>
    [KeyField("Supl001,Supl004")]
    [OrderBy("Supl001,Supl004")]
    [TableName("Wbisupl")]
    public class WbisuplBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// 取得資料表結構描述
        /// </summary>
        /// <returns>自訂資料表結構描述</returns>
        public DbTableSchema GetTableSchema()
        {
            // Columns are declared in numeric order, with SUPL800 added last after SUPL014.
            var dbSchema = DbTableSchema.New().SetTableName("WBISUPL");
            // SUPL001 and SUPL004 are NOT NULL and together form the primary key; both are marked
            // RequiredField for create on their properties.
            dbSchema.AddColumn("SUPL001").SetTypeVarChar(10).SetNotNull();
            dbSchema.AddColumn("SUPL002").SetTypeVarChar(20).SetNotNull();
            dbSchema.AddColumn("SUPL003").SetTypeVarChar(60);
            dbSchema.AddColumn("SUPL004").SetTypeVarChar(12).SetNotNull();
            dbSchema.AddColumn("SUPL005").SetTypeVarChar(20);
            dbSchema.AddColumn("SUPL006").SetTypeVarChar(20);
            // SUPL007 at 250 characters is the widest column, matching the 250 limit on Supl007.
            dbSchema.AddColumn("SUPL007").SetTypeVarChar(250);
            dbSchema.AddColumn("SUPL008").SetTypeVarChar(30);
            // SUPL009 is a NOT NULL DATETIME while SUPL010 beside it is nullable, so the table
            // accepts a start date with no end date.
            dbSchema.AddColumn("SUPL009").SetTypeDatetime().SetNotNull();
            dbSchema.AddColumn("SUPL010").SetTypeDatetime();
            dbSchema.AddColumn("SUPL011").SetTypeVarChar(20);
            dbSchema.AddColumn("SUPL012").SetTypeVarChar(50);
            // SUPL013 and SUPL014 share a 10-character width, matching their properties' limits.
            dbSchema.AddColumn("SUPL013").SetTypeVarChar(10);
            dbSchema.AddColumn("SUPL014").SetTypeVarChar(10);
            dbSchema.AddColumn("SUPL800").SetTypeUniqueidentifier().SetNotNull();
            // The key columns are given as one comma-separated string, SUPL001 then SUPL004, in
            // the same order as KeyField. Because the key is composite, both lists must stay in
            // step.
            dbSchema.AddPrimaryKey("PK_WBISUPL", "SUPL001, SUPL004", true);
            return dbSchema;
        }
                /// <summary>
        /// Gets or sets 廠商代號
        /// </summary>
        [DisplayName("廠商代號")]
        [Column]
        [MaxStringLength(ValidateAt.Read, 10)]
        [RequiredField(ValidateAt.Create)]
        [JsonProperty]
        public string Supl001 { get; set; }
        
        /// <summary>
        /// Gets or sets 廠商簡稱
        /// </summary>
        [DisplayName("廠商簡稱")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Read, 20)]
        public string Supl002 { get; set; }
        
        /// <summary>
        /// Gets or sets 廠商全名
        /// </summary>
        [DisplayName("廠商全名")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Read, 60)]
        public string Supl003 { get; set; }
        
        /// <summary>
        /// Gets or sets 門店編號
        /// </summary>
        [MaxStringLength(ValidateAt.Read, 6)]
        [JsonProperty]
        [DisplayName("門店編號")]
        [Column]
        [RequiredField(ValidateAt.Create)]
        public string Supl004 { get; set; }
        
        /// <summary>
        /// Gets or sets 廠商電話
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("廠商電話")]
        [MaxStringLength(ValidateAt.Read, 20)]
        public string Supl005 { get; set; }
        
        /// <summary>
        /// Gets or sets 廠商聯絡人
        /// </summary>
        [DisplayName("廠商聯絡人")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Read, 20)]
        public string Supl006 { get; set; }
        
        /// <summary>
        /// Gets or sets 廠商地址
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("廠商地址")]
        [MaxStringLength(ValidateAt.Read, 250)]
        public string Supl007 { get; set; }
        
        /// <summary>
        /// Gets or sets 廠商統一編號
        /// </summary>
        [MaxStringLength(ValidateAt.Read, 30)]
        [Column]
        [JsonProperty]
        [DisplayName("廠商統一編號")]
        public string Supl008 { get; set; }
        
        /// <summary>
        /// Gets or sets 啟用起始日期
        /// </summary>
        [Column]
        [DisplayName("啟用起始日期")]
        [JsonProperty]
        public DateTime? Supl009 { get; set; }
        
        /// <summary>
        /// Gets or sets 啟用截止日期
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("啟用截止日期")]
        public DateTime? Supl010 { get; set; }
        
        /// <summary>
        /// Gets or sets 廠商傳真
        /// </summary>
        [Column]
        [DisplayName("廠商傳真")]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Read, 20)]
        public string Supl011 { get; set; }
        
        /// <summary>
        /// Gets or sets 廠商EMAIL
        /// </summary>
        [JsonProperty]
        [DisplayName("廠商EMAIL")]
        [Column]
        [MaxStringLength(ValidateAt.Read, 50)]
        public string Supl012 { get; set; }
        
        /// <summary>
        /// Gets or sets 廠商課稅別
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Read, 10)]
        [DisplayName("廠商課稅別")]
        [Column]
        public string Supl013 { get; set; }
        
        /// <summary>
        /// Gets or sets 發票類別
        /// </summary>
        [DisplayName("發票類別")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Read, 10)]
        public string Supl014 { get; set; }
    }
}
