/*
 * Defines the record for the Wbiavsa sales-quantity trial calculation table and the database
 * schema that backs it. GetTableSchema builds a DbTableSchema column by column, and each column
 * corresponds to a [Column] property below with the same name in upper case. The attributes on the
 * class set Avsa800 as the key and sort rows by Avsa700 and then Avsa001. The property attributes
 * set string length limits, required fields and decimal precision, checked at the Db layer, the
 * Gui layer or both.
 */
using System;
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using System.Security.Cryptography;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 銷售量試算 
    /// </summary>
    [KeyField(nameof(Avsa800))]
    [TableName("Wbiavsa")]
    [OrderBy(nameof(Avsa700)+","+nameof(Avsa001))]
    public class WbiavsaBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
/// <summary>
/// Builds a new schema object on each call and returns it. Column names, types and lengths here
/// mirror the properties, so a property added to the class should get a matching AddColumn call to
/// keep the two lists in step.
/// </summary>
public DbTableSchema GetTableSchema()
{
// The schema uses the upper-case form of the "Wbiavsa" name given in the TableName attribute.
DbTableSchema dt = DbTableSchema.New()
                .SetTableName("WBIAVSA");
// AVSA800 is the row key for both the KeyField attribute and the primary key added at the end. It
// is a non-null uniqueidentifier that backs the Guid? property Avsa800, which RequiredField also
// enforces at the Db layer.
dt.AddColumn("AVSA800").SetTypeUniqueidentifier().SetNotNull();
// AVSA700 is non-null like the key but is not part of it. It is the first column in the class's
// OrderBy, so rows sort by it before AVSA001.
dt.AddColumn("AVSA700").SetTypeUniqueidentifier().SetNotNull();
// The 20-character, non-null product number matches Avsa001's MaxStringLength of 20 and its
// RequiredField at the Db layer. It is the second sort column.
dt.AddColumn("AVSA001").SetTypeVarChar(20).SetNotNull();
// The name, specification, unit code and unit name columns are nullable. Their lengths of 30, 30,
// 12 and 30 match the MaxStringLength values on Avsa002 through Avsa005.
dt.AddColumn("AVSA002").SetTypeVarChar(30);
dt.AddColumn("AVSA003").SetTypeVarChar(30);
dt.AddColumn("AVSA004").SetTypeVarChar(12);
dt.AddColumn("AVSA005").SetTypeVarChar(30);
// The sales-quantity figures AVSA101 through AVSA109 are nullable decimals read into decimal?
// properties. On those properties, DecimalPrecision refers to "Lpdt036".
dt.AddColumn("AVSA101").SetTypeDecimal(7,25);
dt.AddColumn("AVSA102").SetTypeDecimal(7,25);
dt.AddColumn("AVSA103").SetTypeDecimal(7,25);
dt.AddColumn("AVSA104").SetTypeDecimal(7,25);
dt.AddColumn("AVSA106").SetTypeDecimal(7,25);
dt.AddColumn("AVSA107").SetTypeDecimal(7,25);
dt.AddColumn("AVSA108").SetTypeDecimal(7,25);
dt.AddColumn("AVSA109").SetTypeDecimal(7,25);
// AVSA201 through AVSA203 use the same decimal column type. Only Avsa202 and Avsa203 carry
// DecimalPrecision ("Lpdt043") and Currency attributes, so Avsa201 gets no precision check from
// attributes.
dt.AddColumn("AVSA201").SetTypeDecimal(7,25);
dt.AddColumn("AVSA202").SetTypeDecimal(7,25);
dt.AddColumn("AVSA203").SetTypeDecimal(7,25);
// AVSA305 and AVSA306 hold the forecast start and end dates, and AVSA307 holds the forecast day
// count. No code here derives one of these values from the others.
dt.AddColumn("AVSA305").SetTypeDatetime();
dt.AddColumn("AVSA306").SetTypeDatetime();
// These int columns back the int? properties Avsa307, Avsa308 and Avsa309, so each can be null.
dt.AddColumn("AVSA307").SetTypeInt();
dt.AddColumn("AVSA308").SetTypeInt();
dt.AddColumn("AVSA309").SetTypeInt();
dt.AddColumn("AVSA401").SetTypeDatetime();
// The creator column is 20 characters wide, but Avsa996's MaxStringLength is checked only at the
// Gui layer, not at the Db layer.
dt.AddColumn("AVSA996").SetTypeVarChar(20);
dt.AddColumn("AVSA997").SetTypeDatetime();
// The primary key constraint is named PK_WBIAVSA and covers only AVSA800, matching the class's
// KeyField.
dt.AddPrimaryKey("PK_WBIAVSA","AVSA800",true);
return dt;
}
        
        /// <summary>
        /// 品號
        /// </summary>
        [MaxStringLength(ValidateAt.Db|ValidateAt.Gui,20)]
        [DisplayName("品號")]
        [JsonProperty]
        [RequiredField(ValidateAt.Db)]
        [Column]
        public string Avsa001 { get; set; }
        
        /// <summary>
        /// 品名
        /// </summary>
        [MaxStringLength(ValidateAt.Db|ValidateAt.Gui,30)]
        [DisplayName("品名")]
        [JsonProperty]
        [Column]
        public string Avsa002 { get; set; }

        /// <summary>
        /// 規格
        /// </summary>
        [MaxStringLength(ValidateAt.Db|ValidateAt.Gui,30)]
        [DisplayName("規格")]
        [JsonProperty]
        [Column]
        public string Avsa003 { get; set; }

        /// <summary>
        /// 單位代號
        /// </summary>
        [MaxStringLength(ValidateAt.Db|ValidateAt.Gui,12)]
        [DisplayName("單位代號")]
        [JsonProperty]
        [Column]
        public string Avsa004 { get; set; }

        /// <summary>
        /// 單位名稱
        /// </summary>
        [MaxStringLength(ValidateAt.Db|ValidateAt.Gui,30)]
        [DisplayName("單位名稱")]
        [JsonProperty]
        [Column]
        public string Avsa005 { get; set; }

        /// <summary>
        /// 去年日均銷量
        /// </summary>
        [DecimalPrecision("Lpdt036",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("去年日均銷量")]
        [JsonProperty]
        [Column]
        public decimal? Avsa101 { get; set; }

        /// <summary>
        /// 去年同月日均銷售量
        /// </summary>
        [DecimalPrecision("Lpdt036",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("去年同月日均銷售量")]
        [JsonProperty]
        [Column]
        public decimal? Avsa102 { get; set; }

        /// <summary>
        /// 去年同週次日均銷售量
        /// </summary>
        [DecimalPrecision("Lpdt036",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("去年同週次日均銷售量")]
        [JsonProperty]
        [Column]
        public decimal? Avsa103 { get; set; }

        /// <summary>
        /// 前幾天日均銷售量
        /// </summary>
        [DecimalPrecision("Lpdt036",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("前幾天日均銷售量")]
        [JsonProperty]
        [Column]
        public decimal? Avsa104 { get; set; }

        /// <summary>
        /// 配送前預計銷售量
        /// </summary>
        [DecimalPrecision("Lpdt036",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("配送前預計銷售量")]
        [JsonProperty]
        [Column]
        public decimal? Avsa106 { get; set; }

        /// <summary>
        /// 安全銷售量
        /// </summary>
        [DecimalPrecision("Lpdt036",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("安全銷售量")]
        [JsonProperty]
        [Column]
        public decimal? Avsa107 { get; set; }

        /// <summary>
        /// 預估銷售量
        /// </summary>
        [DecimalPrecision("Lpdt036",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("預估銷售量")]
        [JsonProperty]
        [Column]
        public decimal? Avsa108 { get; set; }

        /// <summary>
        /// 目標銷售量
        /// </summary>
        [DecimalPrecision("Lpdt036",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("目標銷售量")]
        [JsonProperty]
        [Column]
        public decimal? Avsa109 { get; set; }

        /// <summary>
        /// 業績比率
        /// </summary>
        [DisplayName("業績比率")]
        [JsonProperty]
        [Column]
        public decimal? Avsa201 { get; set; }

        /// <summary>
        /// 前幾天營業額
        /// </summary>
        [DecimalPrecision("Lpdt043",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("前幾天營業額")]
        [JsonProperty]
        [Column]
        public decimal? Avsa202 { get; set; }

        /// <summary>
        /// 目標營業額
        /// </summary>
        [DecimalPrecision("Lpdt043",26,ValidateAt.Db|ValidateAt.Gui)]
        [Currency(ValidateAt.Gui)]
        [DisplayName("目標營業額")]
        [JsonProperty]
        [Column]
        public decimal? Avsa203 { get; set; }

        /// <summary>
        /// 預估銷售起始日期
        /// </summary>
        [DisplayName("預估銷售起始日期")]
        [JsonProperty]
        [Column]
        public DateTime? Avsa305 { get; set; }

        /// <summary>
        /// 預估銷售截止日期
        /// </summary>
        [DisplayName("預估銷售截止日期")]
        [JsonProperty]
        [Column]
        public DateTime? Avsa306 { get; set; }

        /// <summary>
        /// 預估銷售天數
        /// </summary>
        [DisplayName("預估銷售天數")]
        [JsonProperty]
        [Column]
        public int? Avsa307 { get; set; }

        /// <summary>
        /// 日均銷量採用方式
        /// </summary>
        [DisplayName("日均銷量採用方式")]
        [JsonProperty]
        [Column]
        public int? Avsa308 { get; set; }

        /// <summary>
        /// 安全銷售天數
        /// </summary>
        [DisplayName("安全銷售天數")]
        [JsonProperty]
        [Column]
        public int? Avsa309 { get; set; }

        /// <summary>
        /// 前幾天截止日期
        /// </summary>
        [DisplayName("前幾天截止日期")]
        [JsonProperty]
        [Column]
        public DateTime? Avsa401 { get; set; }

        /// <summary>
        /// MFGUID
        /// </summary>
        [RequiredField(ValidateAt.Db)]
        [DisplayName("MFGUID")]
        [JsonProperty]
        [Column]
        public Guid? Avsa700 { get; set; }

        /// <summary>
        /// Guid
        /// </summary>
        [RequiredField(ValidateAt.Db)]
        [DisplayName("Guid")]
        [JsonProperty]
        [Column]
        public Guid? Avsa800 { get; set; }

        /// <summary>
        /// 建立人員
        /// </summary>
        [MaxStringLength(ValidateAt.Gui,20)]
        [DisplayName("建立人員")]
        [JsonProperty]
        [Column]
        public string Avsa996 { get; set; }

        /// <summary>
        /// 建立日期
        /// </summary>
        [DisplayName("建立日期")]
        [JsonProperty]
        [Column]
        public DateTime? Avsa997 { get; set; }
    }
}
