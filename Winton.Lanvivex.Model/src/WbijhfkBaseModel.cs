namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// LANVIVEX Model for Model WbijhfkBaseModel.
    /// </summary>
    [TableName("Wbijhfk")]
    [KeyField("Jhfk800")]
	[OrderBy("Jhfk800")]
    public class WbijhfkBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// get table schema
        /// </summary>
        /// <returns>Table Schema</returns>
        public DbTableSchema GetTableSchema()
        {
            // Builds the WBIJHFK schema. The class attributes key and order rows by the JHFK800
            // GUID, but this schema declares no primary key or NOT NULL column, so any field may
            // be null when a row is inserted.
            DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIJHFK");
            // JHFK000 is the only NVarChar column, so a transaction number keeps non-ASCII
            // characters. The property's save check caps it at 100 characters, the same as the
            // column.
            tableSchema.AddColumn("JHFK000").SetTypeNVarChar(100);
            tableSchema.AddColumn("JHFK001").SetTypeVarChar(30);
            tableSchema.AddColumn("JHFK002").SetTypeVarChar(1);
            tableSchema.AddColumn("JHFK003").SetTypeVarChar(8);
            tableSchema.AddColumn("JHFK004").SetTypeVarChar(30);
            // The transaction amount maps to a nullable Decimal, so null means no amount was
            // recorded rather than zero.
            tableSchema.AddColumn("JHFK005").SetTypeDecimal(7,25);
            // JHFK003 and JHFK006 hold dates as 8-character strings rather than datetime, so the
            // database does not check them as dates.
            tableSchema.AddColumn("JHFK006").SetTypeVarChar(8);
            tableSchema.AddColumn("JHFK007").SetTypeVarChar(12);
            tableSchema.AddColumn("JHFK008").SetTypeVarChar(10);
            tableSchema.AddColumn("JHFK009").SetTypeVarChar(1);
            tableSchema.AddColumn("JHFK010").SetTypeVarChar(1);
            tableSchema.AddColumn("JHFK011").SetTypeVarChar(10);
            tableSchema.AddColumn("JHFK012").SetTypeVarChar(1);
            tableSchema.AddColumn("JHFK013").SetTypeVarChar(30);
            tableSchema.AddColumn("JHFK014").SetTypeVarChar(11);
            tableSchema.AddColumn("JHFK015").SetTypeVarChar(5);
            tableSchema.AddColumn("JHFK016").SetTypeVarChar(4);
            tableSchema.AddColumn("JHFK017").SetTypeVarChar(8);
            // JHFK018 is a decimal column like the amount and also maps to a nullable Decimal.
            tableSchema.AddColumn("JHFK018").SetTypeDecimal(7,25);
            tableSchema.AddColumn("JHFK019").SetTypeVarChar(1);
            // The serial number is an int column backed by a nullable int, so a row may be saved
            // without one.
            tableSchema.AddColumn("JHFK020").SetTypeInt();
            // This 3-character column is the FILLER field; its property is capped at 3 on save.
            tableSchema.AddColumn("JHFK021").SetTypeVarChar(3);
            // The remitter name and the remittance note each allow 80 characters, and their
            // properties enforce the same cap on save.
            tableSchema.AddColumn("JHFK022").SetTypeVarChar(80);
            tableSchema.AddColumn("JHFK023").SetTypeVarChar(80);
            // JHFK030 and JHFK031 are real datetime columns, unlike the string dates above. A null
            // JHFK031 means no ERP import time has been recorded for the row.
            tableSchema.AddColumn("JHFK030").SetTypeDatetime();
            tableSchema.AddColumn("JHFK031").SetTypeDatetime();
            // JHFK032 holds the store code and JHFK033 the order number that link the transaction
            // to a sale.
            tableSchema.AddColumn("JHFK032").SetTypeVarChar(12);
            tableSchema.AddColumn("JHFK033").SetTypeVarChar(30);
            // The payment method is a single character, and its property enforces that limit on
            // save.
            tableSchema.AddColumn("JHFK100").SetTypeVarChar(1);
            // JHFK700 and JHFK800 are both GUIDs. Only JHFK800 is the key field and is required at
            // input; JHFK700 has no check.
            tableSchema.AddColumn("JHFK700").SetTypeUniqueidentifier();
            tableSchema.AddColumn("JHFK800").SetTypeUniqueidentifier();
            return tableSchema;
        }

        /// <summary>
        /// Gets or sets 交易序號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("交易序號")]
        [MaxStringLength(ValidateAt.Save, 100)]
        public string Jhfk000 { get; set; }

        /// <summary>
        /// Gets or sets 轉入帳號/分潤賬號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("轉入帳號/分潤賬號")]
        public string Jhfk001 { get; set; }

        /// <summary>
        /// Gets or sets 帳務別
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("帳務別")]
        [MaxStringLength(ValidateAt.Save, 1)]
        public string Jhfk002 { get; set; }

        /// <summary>
        /// Gets or sets 入帳日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("入帳日期")]
        [MaxStringLength(ValidateAt.Save, 8)]
        public string Jhfk003 { get; set; }

        /// <summary>
        /// Gets or sets 註記一/虛擬賬號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("註記一/虛擬賬號")]
        [MaxStringLength(ValidateAt.Save, 30)]
        public string Jhfk004 { get; set; }

        /// <summary>
        /// Gets or sets 交易金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("交易金額")]
        public Decimal? Jhfk005 { get; set; }

        /// <summary>
        /// Gets or sets 交易日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("交易日期")]
        [MaxStringLength(ValidateAt.Save, 8)]
        public string Jhfk006 { get; set; }

        /// <summary>
        /// Gets or sets 交易時間
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("交易時間")]
        [MaxStringLength(ValidateAt.Save, 6)]
        public string Jhfk007 { get; set; }

        /// <summary>
        /// Gets or sets 跨行序號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("跨行序號")]
        [MaxStringLength(ValidateAt.Save, 10)]
        public string Jhfk008 { get; set; }

        /// <summary>
        /// Gets or sets 借貸別
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("借貸別")]
        [MaxStringLength(ValidateAt.Save, 1)]
        public string Jhfk009 { get; set; }

        /// <summary>
        /// Gets or sets 正負別
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("正負別")]
        [MaxStringLength(ValidateAt.Save, 1)]
        public string Jhfk010 { get; set; }

        /// <summary>
        /// Gets or sets 中國信託內部交易識別資料
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("中國信託內部交易識別資料")]
        [MaxStringLength(ValidateAt.Save, 10)]
        public string Jhfk011 { get; set; }

        /// <summary>
        /// Gets or sets 交易設備種類
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("交易設備種類")]
        [MaxStringLength(ValidateAt.Save, 1)]
        public string Jhfk012 { get; set; }

        /// <summary>
        /// Gets or sets 轉出帳號/藍新 訂單編號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("轉出帳號/藍新 訂單編號")]
        [MaxStringLength(ValidateAt.Save, 30)]
        public string Jhfk013 { get; set; }

        /// <summary>
        /// Gets or sets 註記二(中國信託內部交易識別資料)
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("註記二(中國信託內部交易識別資料)")]
        [MaxStringLength(ValidateAt.Save, 11)]
        public string Jhfk014 { get; set; }

        /// <summary>
        /// Gets or sets 公司代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("公司代號")]
        [MaxStringLength(ValidateAt.Save, 5)]
        public string Jhfk015 { get; set; }

        /// <summary>
        /// Gets or sets 年度
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("年度")]
        [MaxStringLength(ValidateAt.Save, 4)]
        public string Jhfk016 { get; set; }

        /// <summary>
        /// Gets or sets 戶號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("戶號")]
        [MaxStringLength(ValidateAt.Save, 8)]
        public string Jhfk017 { get; set; }

        /// <summary>
        /// Gets or sets 實認股數/分潤金額
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("實認股數/分潤金額")]
        public Decimal? Jhfk018 { get; set; }

        /// <summary>
        /// Gets or sets 特定戶判別碼
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("特定戶判別碼")]
        [MaxStringLength(ValidateAt.Save, 1)]
        public string Jhfk019 { get; set; }

        /// <summary>
        /// Gets or sets 流水號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("流水號")]
        public int? Jhfk020 { get; set; }

        /// <summary>
        /// Gets or sets FILLER
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("FILLER")]
        [MaxStringLength(ValidateAt.Save, 3)]
        public string Jhfk021 { get; set; }

        /// <summary>
        /// Gets or sets 匯款人姓名
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("匯款人姓名")]
        [MaxStringLength(ValidateAt.Save, 80)]
        public string Jhfk022 { get; set; }

        /// <summary>
        /// Gets or sets 匯款附言/分潤備註
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("匯款附言/分潤備註")]
        [MaxStringLength(ValidateAt.Save, 80)]
        public string Jhfk023 { get; set; }

        /// <summary>
        /// Gets or sets 建立日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("建立日期")]
        public DateTime? Jhfk030 { get; set; }

        /// <summary>
        /// Gets or sets 導入ERP時間
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("導入ERP時間")]
        public DateTime? Jhfk031 { get; set; }

        /// <summary>
        /// Gets or sets 門市代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("門市代號")]
        [MaxStringLength(ValidateAt.Save, 6)]
        public string Jhfk032 { get; set; }

        /// <summary>
        /// Gets or sets 訂單號碼
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("訂單號碼")]
        [MaxStringLength(ValidateAt.Save, 30)]
        public string Jhfk033 { get; set; }

        /// <summary>
        /// Gets or sets 付款方式
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("付款方式")]
        [MaxStringLength(ValidateAt.Save, 1)]
        public string Jhfk100 { get; set; }

        /// <summary>
        /// Gets or sets MFGUID
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("MFGUID")]
        public Guid? Jhfk700 { get; set; }

        /// <summary>
        /// Gets or sets GUID
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("GUID")]
        [RequiredField(ValidateAt.Input)]
        public Guid? Jhfk800 { get; set; }
    }
}
