/*
 * Maps the WBIAVRQ table in two ways. GetTableSchema describes its columns for schema use, while
 * the attributed properties map the same columns for the micro-ORM, JSON and display names. The
 * class attributes name the table, key rows on Avrq800 and sort by Avrq700 then Avrq001. Item
 * number, MFGUID and Guid are required before create, most string lengths and decimal precisions
 * are checked after create, and the creator length is checked after alter. Keep each VarChar size
 * equal to its MaxStringLength: AVRQ001, for example, is VarChar(20) and Avrq001 allows 20.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

// ReSharper disable once CheekyCodeCheck.CheckCorrespondenceBetweenScriptAndModel
namespace Winton.Lanvivex.Model {

  /// <summary>
  /// 類別文檔，Data Model Mapping Table: WBIAVRQ
  /// </summary>
  [TableName("Wbiavrq")]
  [KeyField("Avrq800")]
  [OrderBy("Avrq700,Avrq001")]
  public class WbiavrqBaseModel: LanvivexActiveRecord, ICustTableSchema {
    #region  表格架構

    /// <summary>
    /// 取得一份新的表格架構
    /// </summary>
    public DbTableSchema GetTableSchema() {
      // Each call starts from DbTableSchema.New(), so every caller gets its own schema object and
      // changes to one do not reach the next.
      DbTableSchema schema = DbTableSchema.New().SetTableName("WBIAVRQ");

      // AVRQ800 is the row's own GUID and also the class KeyField. AVRQ700 is a second required
      // GUID, displayed as MFGUID, and it is the first sort column.
      schema.AddColumn("AVRQ800").SetTypeUniqueidentifier().SetNotNull();
      schema.AddColumn("AVRQ700").SetTypeUniqueidentifier().SetNotNull();
      // AVRQ001 is the only non-GUID column declared NOT NULL. The other columns accept NULL,
      // which matches the nullable property types below.
      schema.AddColumn("AVRQ001").SetTypeVarChar(20).SetNotNull();
      schema.AddColumn("AVRQ002").SetTypeVarChar(30);
      schema.AddColumn("AVRQ003").SetTypeVarChar(30);
      schema.AddColumn("AVRQ004").SetTypeVarChar(30);
      // The unit code AVRQ005D (12 characters) is declared before the unit name AVRQ005 (30). Its
      // property Avrq005d enforces the same 12-character limit.
      schema.AddColumn("AVRQ005D").SetTypeVarChar(12);
      schema.AddColumn("AVRQ005").SetTypeVarChar(30);
      // Every decimal column from AVRQ101 to AVRQ301 gets the same SetTypeDecimal(7, 25) call. The
      // matching properties carry separate DecimalPrecision arguments, so a change on one side
      // should be checked against the other.
      schema.AddColumn("AVRQ101").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ102").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ103").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ104").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ106").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ108").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ109").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ110").SetTypeDecimal(7, 25);
      // Avrq201 (performance ratio) and Avrq301 (order multiple) have no DecimalPrecision or
      // Currency attribute, unlike the other decimal properties.
      schema.AddColumn("AVRQ201").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ202").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ203").SetTypeDecimal(7, 25);
      schema.AddColumn("AVRQ301").SetTypeDecimal(7, 25);
      // These are the forecast start and end dates. AVRQ307 stores the day count as a separate
      // int, and nothing here keeps it consistent with the two dates.
      schema.AddColumn("AVRQ305").SetTypeDatetime();
      schema.AddColumn("AVRQ306").SetTypeDatetime();
      schema.AddColumn("AVRQ307").SetTypeInt();
      schema.AddColumn("AVRQ309").SetTypeInt();
      // AVRQ401 is the cutoff date for the earlier days whose turnover is stored in AVRQ202.
      schema.AddColumn("AVRQ401").SetTypeDatetime();
      // Its property is bool?, so a NULL here stays distinct from false.
      schema.AddColumn("AVRQ408").SetTypeBit();
      // The category and item display orders are plain ints. They are separate from the class
      // OrderBy, which sorts by AVRQ700 and AVRQ001 instead.
      schema.AddColumn("AVRQ751").SetTypeInt();
      schema.AddColumn("AVRQ752").SetTypeInt();
      // The creator's 20-character limit is validated after alter, while the other string limits
      // are validated after create.
      schema.AddColumn("AVRQ996").SetTypeVarChar(20);
      schema.AddColumn("AVRQ997").SetTypeDatetime();
      // The primary key on AVRQ800 matches the KeyField, so rows are identified by GUID. This
      // schema places no uniqueness on AVRQ001, so an item number can repeat across rows.
      schema.AddPrimaryKey("PK_WBIAVRQ", "AVRQ800", true);
      return schema;
    }
    #endregion

    #region  欄位定義

    /// <summary>品號</summary>
    [Column]
    [JsonProperty]
    [DisplayName("品號")]
    [RequiredField(ValidateAt.BeforeCreate)]
    [MaxStringLength(ValidateAt.AfterCreate, 20)]
    public string Avrq001 { get; set; }

    /// <summary>品名</summary>
    [Column]
    [JsonProperty]
    [DisplayName("品名")]
    [MaxStringLength(ValidateAt.AfterCreate, 30)]
    public string Avrq002 { get; set; }

    /// <summary>規格</summary>
    [Column]
    [JsonProperty]
    [DisplayName("規格")]
    [MaxStringLength(ValidateAt.AfterCreate, 30)]
    public string Avrq003 { get; set; }

    /// <summary>類別名稱</summary>
    [Column]
    [JsonProperty]
    [DisplayName("類別名稱")]
    [MaxStringLength(ValidateAt.AfterCreate, 30)]
    public string Avrq004 { get; set; }

    /// <summary>單位名稱</summary>
    [Column]
    [JsonProperty]
    [DisplayName("單位名稱")]
    [MaxStringLength(ValidateAt.AfterCreate, 30)]
    public string Avrq005 { get; set; }

    /// <summary>單位代號</summary>
    [Column]
    [JsonProperty]
    [DisplayName("單位代號")]
    [MaxStringLength(ValidateAt.AfterCreate, 12)]
    public string Avrq005d { get; set; }

    /// <summary>預估叫貨量</summary>
    [Column]
    [JsonProperty]
    [DisplayName("預估叫貨量")]
    [DecimalPrecision("Lpdt036", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq101 { get; set; }

    /// <summary>實際叫貨量</summary>
    [Column]
    [JsonProperty]
    [DisplayName("實際叫貨量")]
    [DecimalPrecision("Lpdt036", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq102 { get; set; }

    /// <summary>上限數量</summary>
    [Column]
    [JsonProperty]
    [DisplayName("上限數量")]
    [DecimalPrecision("Lpdt036", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq103 { get; set; }

    /// <summary>下限數量</summary>
    [Column]
    [JsonProperty]
    [DisplayName("下限數量")]
    [DecimalPrecision("Lpdt036", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq104 { get; set; }

    /// <summary>銷用數量</summary>
    [Column]
    [JsonProperty]
    [DisplayName("銷用數量")]
    [DecimalPrecision("Lpdt036", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq106 { get; set; }

    /// <summary>最近盤點量</summary>
    [Column]
    [JsonProperty]
    [DisplayName("最近盤點量")]
    [DecimalPrecision("Lpdt036", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq108 { get; set; }

    /// <summary>目前庫存量</summary>
    [Column]
    [JsonProperty]
    [DisplayName("目前庫存量")]
    [DecimalPrecision("Lpdt036", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq109 { get; set; }

    /// <summary>報廢量</summary>
    [Column]
    [JsonProperty]
    [DisplayName("報廢量")]
    [DecimalPrecision("Lpdt036", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq110 { get; set; }

    /// <summary>業績比率</summary>
    [Column]
    [JsonProperty]
    [DisplayName("業績比率")]
    public decimal? Avrq201 { get; set; }

    /// <summary>前幾天營業額</summary>
    [Column]
    [JsonProperty]
    [DisplayName("前幾天營業額")]
    [DecimalPrecision("Lpdt043", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq202 { get; set; }

    /// <summary>目標營業額</summary>
    [Column]
    [JsonProperty]
    [DisplayName("目標營業額")]
    [DecimalPrecision("Lpdt043", 26, ValidateAt.AfterCreate)]
    [Currency]
    public decimal? Avrq203 { get; set; }

    /// <summary>叫貨倍數</summary>
    [Column]
    [JsonProperty]
    [DisplayName("叫貨倍數")]
    public decimal? Avrq301 { get; set; }

    /// <summary>預估銷售起始日期</summary>
    [Column]
    [JsonProperty]
    [DisplayName("預估銷售起始日期")]
    public DateTime? Avrq305 { get; set; }

    /// <summary>預估銷售截止日期</summary>
    [Column]
    [JsonProperty]
    [DisplayName("預估銷售截止日期")]
    public DateTime? Avrq306 { get; set; }

    /// <summary>預估銷售天數</summary>
    [Column]
    [JsonProperty]
    [DisplayName("預估銷售天數")]
    public int? Avrq307 { get; set; }

    /// <summary>安全銷售天數</summary>
    [Column]
    [JsonProperty]
    [DisplayName("安全銷售天數")]
    public int? Avrq309 { get; set; }

    /// <summary>前幾天截止日期</summary>
    [Column]
    [JsonProperty]
    [DisplayName("前幾天截止日期")]
    public DateTime? Avrq401 { get; set; }

    /// <summary>品號不參與預測</summary>
    [Column]
    [JsonProperty]
    [DisplayName("品號不參與預測")]
    public bool? Avrq408 { get; set; }

    /// <summary>類別顯示順序</summary>
    [Column]
    [JsonProperty]
    [DisplayName("類別顯示順序")]
    public int? Avrq751 { get; set; }

    /// <summary>品號顯示順序</summary>
    [Column]
    [JsonProperty]
    [DisplayName("品號顯示順序")]
    public int? Avrq752 { get; set; }

    /// <summary>MFGUID</summary>
    [Column]
    [JsonProperty]
    [DisplayName("MFGUID")]
    [RequiredField(ValidateAt.BeforeCreate)]
    public Guid? Avrq700 { get; set; }

    /// <summary>Guid</summary>
    [Column]
    [JsonProperty]
    [DisplayName("Guid")]
    [RequiredField(ValidateAt.BeforeCreate)]
    public Guid? Avrq800 { get; set; }

    /// <summary>建立人員</summary>
    [Column]
    [JsonProperty]
    [DisplayName("建立人員")]
    [MaxStringLength(ValidateAt.AfterAlter, 20)]
    public string Avrq996 { get; set; }

    /// <summary>建立日期</summary>
    [Column]
    [JsonProperty]
    [DisplayName("建立日期")]
    public DateTime? Avrq997 { get; set; }
    #endregion

  }
}
