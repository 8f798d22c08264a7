namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// LANVIVEX Model for Model WbijsobBaseModel.
    /// </summary>
    [TableName("Wbijsob")]
    [KeyField("Jsob001")]
    [OrderBy("Jsob003")]
    public class WbijsobBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// get table schema
        /// </summary>
        /// <returns>Table Schema</returns>
        public DbTableSchema GetTableSchema()
        {
            // The counterparty table is keyed by JSOB001 and listed in JSOB003 display order, as
            // the class attributes declare.
            DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIJSOB");
            tableSchema.AddColumn("JSOB001").SetTypeVarChar(20).SetNotNull();
            tableSchema.AddColumn("JSOB002").SetTypeVarChar(30);
            // The display order defaults to 0, so rows inserted without an order all sort together
            // at 0, ahead of any positive order.
            tableSchema.AddColumn("JSOB003").SetTypeInt().SetDefault("0");
            tableSchema.AddColumn("JSOB004").SetTypeDatetime();
            tableSchema.AddColumn("JSOB005").SetTypeDatetime();
            // The primary key on the counterparty code makes the database reject a second row with
            // the same code.
            tableSchema.AddPrimaryKey("PK_WBIJSOB", "JSOB001", true);
            return tableSchema;
        }

        /// <summary>
        /// Gets or sets 對象代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("對象代號")]
        [RequiredField(ValidateAt.Input)]
        [MaxStringLength(ValidateAt.Save, 10)]
        public string Jsob001 { get; set; }

        /// <summary>
        /// Gets or sets 對象名稱
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("對象名稱")]
        [MaxStringLength(ValidateAt.Save, 30)]
        public string Jsob002 { get; set; }

        /// <summary>
        /// Gets or sets 顯示順序
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("顯示順序")]
        public int? Jsob003 { get; set; }

        /// <summary>
        /// Gets or sets 有效起始日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("有效起始日期")]
        public DateTime? Jsob004 { get; set; }

        /// <summary>
        /// Gets or sets 有效截止日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("有效截止日期")]
        public DateTime? Jsob005 { get; set; }
    }
}
