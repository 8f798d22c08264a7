/*
 * Maps one row of the Wbisasa table to an active-record object, and describes that table in two
 * separate places. The class and property attributes set the table name, key, sort order, column
 * binding, JSON serialization, display names and validation. GetTableSchema builds the matching
 * physical layout column by column. Because the two descriptions are independent, a column that is
 * added, renamed or resized must be changed in both the property attributes and GetTableSchema.
 * Validation runs at the stages named by ValidateAt: the two Guid fields and Sasa001 are required
 * on create, most string lengths and all decimal precisions are checked on save, and the amount
 * fields carry a Currency rule checked on read.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Core;
    using Core.MicroOrm;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    
    /// <summary>
    /// KeyField names Sasa800 as the record key, matching the primary key GetTableSchema puts on
    /// SASA800. OrderBy lists Sasa700 first and Sasa001 second, so Sasa001 only orders rows that
    /// share a Sasa700 value. TableName is the mixed-case form of the WBISASA name used in the
    /// built schema.
    /// </summary>
    [OrderBy("Sasa700,Sasa001")]
    [TableName("Wbisasa")]
    [KeyField("Sasa800")]
    public class WbisasaBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// 取得資料表結構描述
        /// </summary>
        /// <returns>自訂資料表結構描述</returns>
        public DbTableSchema GetTableSchema()
        {
            // Each call builds the description from scratch and keeps nothing between calls. The
            // table name is the upper-case form of the TableName attribute, and each AddColumn
            // returns a builder whose Set calls chain.
            var dbSchema = DbTableSchema.New().SetTableName("WBISASA");
            // SASA800, SASA700 and SASA001 are the only NOT NULL columns, and they are exactly the
            // three properties marked RequiredField for create, so creating a record through the
            // model needs all three set.
            dbSchema.AddColumn("SASA800").SetTypeUniqueidentifier().SetNotNull();
            // SASA700 is both a required Guid and the leading OrderBy field, so it groups rows
            // before Sasa001 is compared.
            dbSchema.AddColumn("SASA700").SetTypeUniqueidentifier().SetNotNull();
            // The 20-character width matches MaxStringLength(ValidateAt.Save, 20) on Sasa001, so a
            // width change must be made in both places.
            dbSchema.AddColumn("SASA001").SetTypeVarChar(20).SetNotNull();
            // SASA002 to SASA004 are nullable 30-character columns, matching the 30-character
            // save-time limit on each of their properties.
            dbSchema.AddColumn("SASA002").SetTypeVarChar(30);
            dbSchema.AddColumn("SASA003").SetTypeVarChar(30);
            dbSchema.AddColumn("SASA004").SetTypeVarChar(30);
            // SASA005D is declared before SASA005, and its property is spelled Sasa005d; its
            // 12-character width matches that property's save-time length limit.
            dbSchema.AddColumn("SASA005D").SetTypeVarChar(12);
            dbSchema.AddColumn("SASA005").SetTypeVarChar(30);
            // Every amount column from SASA101 to SASA206 takes the same SetTypeDecimal(7, 25)
            // arguments. Each property's DecimalPrecision attribute separately names its own key,
            // which it is validated with on save.
            dbSchema.AddColumn("SASA101").SetTypeDecimal(7, 25);
            dbSchema.AddColumn("SASA102").SetTypeDecimal(7, 25);
            dbSchema.AddColumn("SASA103").SetTypeDecimal(7, 25);
            dbSchema.AddColumn("SASA104").SetTypeDecimal(7, 25);
            // SASA106 is the one amount whose DecimalPrecision names Lpdt042. SASA101 to SASA104
            // name Lpdt036, and SASA107 onward name Lpdt043, so a column moved between these
            // groups needs its attribute changed too.
            dbSchema.AddColumn("SASA106").SetTypeDecimal(7, 25);
            dbSchema.AddColumn("SASA107").SetTypeDecimal(7, 25);
            dbSchema.AddColumn("SASA202").SetTypeDecimal(7, 25);
            dbSchema.AddColumn("SASA203").SetTypeDecimal(7, 25);
            dbSchema.AddColumn("SASA204").SetTypeDecimal(7, 25);
            dbSchema.AddColumn("SASA205").SetTypeDecimal(7, 25);
            dbSchema.AddColumn("SASA206").SetTypeDecimal(7, 25);
            // The five DATETIME columns SASA305 to SASA309 have no SetNotNull and map to nullable
            // DateTime properties with no validation attributes, so any of them may stay null on
            // create and save.
            dbSchema.AddColumn("SASA305").SetTypeDatetime();
            dbSchema.AddColumn("SASA306").SetTypeDatetime();
            dbSchema.AddColumn("SASA307").SetTypeDatetime();
            dbSchema.AddColumn("SASA308").SetTypeDatetime();
            dbSchema.AddColumn("SASA309").SetTypeDatetime();
            // SASA996's 20-character width matches the limit on its property, and SASA997 beside
            // it is a nullable DATETIME with no validation attribute.
            dbSchema.AddColumn("SASA996").SetTypeVarChar(20);
            dbSchema.AddColumn("SASA997").SetTypeDatetime();
            // The key is SASA800 alone, a non-null uniqueidentifier, which is the same field
            // KeyField names at class level, so a record is identified by its Guid and not by
            // Sasa001.
            dbSchema.AddPrimaryKey("PK_WBISASA", "SASA800", true);
            // The caller gets the fully populated schema; because nothing is cached, edits to this
            // method take effect on the next call.
            return dbSchema;
        }
                /// <summary>
        /// Gets or sets 品號
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [DisplayName("品號")]
        [RequiredField(ValidateAt.Create)]
        public string Sasa001 { get; set; }
        
        /// <summary>
        /// Gets or sets 品名
        /// </summary>
        [DisplayName("品名")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 30)]
        public string Sasa002 { get; set; }
        
        /// <summary>
        /// Gets or sets 規格
        /// </summary>
        [DisplayName("規格")]
        [MaxStringLength(ValidateAt.Save, 30)]
        [JsonProperty]
        [Column]
        public string Sasa003 { get; set; }
        
        /// <summary>
        /// Gets or sets 類別名稱
        /// </summary>
        [DisplayName("類別名稱")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 30)]
        public string Sasa004 { get; set; }
        
        /// <summary>
        /// Gets or sets 單位名稱
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("單位名稱")]
        [MaxStringLength(ValidateAt.Save, 30)]
        public string Sasa005 { get; set; }
        
        /// <summary>
        /// Gets or sets 單位代號
        /// </summary>
        [DisplayName("單位代號")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.Save, 12)]
        public string Sasa005d { get; set; }
        
        /// <summary>
        /// Gets or sets 銷售量
        /// </summary>
        [JsonProperty]
        [Column]
        [DecimalPrecision("Lpdt036", 26, ValidateAt.Save)]
        [DisplayName("銷售量")]
        [Currency(ValidateAt.Read)]
        public decimal? Sasa101 { get; set; }
        
        /// <summary>
        /// Gets or sets 銷售額
        /// </summary>
        [DisplayName("銷售額")]
        [Column]
        [JsonProperty]
        [Currency(ValidateAt.Read)]
        [DecimalPrecision("Lpdt036", 26, ValidateAt.Save)]
        public decimal? Sasa102 { get; set; }
        
        /// <summary>
        /// Gets or sets 預估銷售量
        /// </summary>
        [Currency(ValidateAt.Read)]
        [DecimalPrecision("Lpdt036", 26, ValidateAt.Save)]
        [Column]
        [JsonProperty]
        [DisplayName("預估銷售量")]
        public decimal? Sasa103 { get; set; }
        
        /// <summary>
        /// Gets or sets 目標銷售量
        /// </summary>
        [DecimalPrecision("Lpdt036", 26, ValidateAt.Save)]
        [Currency(ValidateAt.Read)]
        [DisplayName("目標銷售量")]
        [Column]
        [JsonProperty]
        public decimal? Sasa104 { get; set; }
        
        /// <summary>
        /// Gets or sets 單價
        /// </summary>
        [Column]
        [DecimalPrecision("Lpdt042", 26, ValidateAt.Save)]
        [Currency(ValidateAt.Read)]
        [JsonProperty]
        [DisplayName("單價")]
        public decimal? Sasa106 { get; set; }
        
        /// <summary>
        /// Gets or sets 預估目標銷售額
        /// </summary>
        [DecimalPrecision("Lpdt043", 26, ValidateAt.Save)]
        [DisplayName("預估目標銷售額")]
        [Column]
        [JsonProperty]
        [Currency(ValidateAt.Read)]
        public decimal? Sasa107 { get; set; }
        
        /// <summary>
        /// Gets or sets 依據營業額
        /// </summary>
        [Column]
        [DisplayName("依據營業額")]
        [Currency(ValidateAt.Read)]
        [DecimalPrecision("Lpdt043", 26, ValidateAt.Save)]
        [JsonProperty]
        public decimal? Sasa202 { get; set; }
        
        /// <summary>
        /// Gets or sets 預估目標總銷售額
        /// </summary>
        [DecimalPrecision("Lpdt043", 26, ValidateAt.Save)]
        [Column]
        [DisplayName("預估目標總銷售額")]
        [Currency(ValidateAt.Read)]
        [JsonProperty]
        public decimal? Sasa203 { get; set; }
        
        /// <summary>
        /// Gets or sets 目標營業額
        /// </summary>
        [DisplayName("目標營業額")]
        [Column]
        [DecimalPrecision("Lpdt043", 26, ValidateAt.Save)]
        [Currency(ValidateAt.Read)]
        [JsonProperty]
        public decimal? Sasa204 { get; set; }
        
        /// <summary>
        /// Gets or sets 配送前目標營業額
        /// </summary>
        [Column]
        [JsonProperty]
        [Currency(ValidateAt.Read)]
        [DecimalPrecision("Lpdt043", 26, ValidateAt.Save)]
        [DisplayName("配送前目標營業額")]
        public decimal? Sasa205 { get; set; }
        
        /// <summary>
        /// Gets or sets 目標總營業額
        /// </summary>
        [DisplayName("目標總營業額")]
        [Column]
        [JsonProperty]
        [DecimalPrecision("Lpdt043", 26, ValidateAt.Save)]
        [Currency(ValidateAt.Read)]
        public decimal? Sasa206 { get; set; }
        
        /// <summary>
        /// Gets or sets 依據起始日期
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("依據起始日期")]
        public DateTime? Sasa305 { get; set; }
        
        /// <summary>
        /// Gets or sets 依據截止日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("依據截止日期")]
        public DateTime? Sasa306 { get; set; }
        
        /// <summary>
        /// Gets or sets 預估銷售起始日期
        /// </summary>
        [JsonProperty]
        [DisplayName("預估銷售起始日期")]
        [Column]
        public DateTime? Sasa307 { get; set; }
        
        /// <summary>
        /// Gets or sets 預估銷售截止日期
        /// </summary>
        [DisplayName("預估銷售截止日期")]
        [JsonProperty]
        [Column]
        public DateTime? Sasa308 { get; set; }
        
        /// <summary>
        /// Gets or sets 預估日期
        /// </summary>
        [DisplayName("預估日期")]
        [JsonProperty]
        [Column]
        public DateTime? Sasa309 { get; set; }
        
        /// <summary>
        /// Gets or sets MFGUID
        /// </summary>
        [Column]
        [RequiredField(ValidateAt.Create)]
        [JsonProperty]
        [DisplayName("MFGUID")]
        public Guid? Sasa700 { get; set; }
        
        /// <summary>
        /// Gets or sets Guid
        /// </summary>
        [DisplayName("Guid")]
        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Create)]
        public Guid? Sasa800 { get; set; }
        
        /// <summary>
        /// Gets or sets 建立人員
        /// </summary>
        [DisplayName("建立人員")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Read, 20)]
        public string Sasa996 { get; set; }
        
        /// <summary>
        /// Gets or sets 建立日期
        /// </summary>
        [DisplayName("建立日期")]
        [Column]
        [JsonProperty]
        public DateTime? Sasa997 { get; set; }
    }
}
