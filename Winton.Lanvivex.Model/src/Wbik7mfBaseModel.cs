/*
 * Maps the WBIK7MF table onto a record class for the micro-ORM. The class attributes give the
 * table name, make the GUID K7mf800 the record key, and set a default sort of K7mf003, K7mf001,
 * K7mf013, K7mf014, K7mf004. That sort string is built with nameof, so renaming a property carries
 * into it. Each [Column] property holds one column and is serialized to JSON under a display name.
 * GetTableSchema describes the same columns to DbTableSchema by hand, so a column added, renamed
 * or resized in one place needs the matching change in the other.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// 資料表名稱：WBIK7MF<br />
    /// </summary>
    [TableName("Wbik7mf")]
    [KeyField(nameof(K7mf800))]
    [OrderBy(nameof(K7mf003) + "," + nameof(K7mf001) + "," + nameof(K7mf013) + "," + nameof(K7mf014) + "," + nameof(K7mf004))]
    public class Wbik7mfBaseModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        #region Table Schema

        /// <summary>
        /// Starts from DbTableSchema.New() on each call and keeps nothing in fields. Each column is
        /// defined on one line by chaining its type and, where needed, NOT NULL onto the AddColumn
        /// result, so changing a line changes only that column.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBIK7MF");
            schema.AddColumn("K7MF001").SetTypeVarChar(20).SetNotNull();
            schema.AddColumn("K7MF002").SetTypeVarChar(30);
            // The column holds 12 characters, but the K7mf003 property fails save validation above
            // 6. A value of 8 characters is therefore refused by the model even though the column
            // could store it.
            schema.AddColumn("K7MF003").SetTypeVarChar(12).SetNotNull();
            schema.AddColumn("K7MF004").SetTypeVarChar(20).SetNotNull();
            schema.AddColumn("K7MF005").SetTypeDecimal(7, 25);
            schema.AddColumn("K7MF006").SetTypeInt().SetNotNull();
            schema.AddColumn("K7MF007").SetTypeVarChar(20).SetNotNull();
            schema.AddColumn("K7MF008").SetTypeVarChar(30).SetNotNull();
            schema.AddColumn("K7MF009").SetTypeVarChar(30);
            schema.AddColumn("K7MF010").SetTypeVarChar(12);
            schema.AddColumn("K7MF011").SetTypeVarChar(20);
            schema.AddColumn("K7MF012").SetTypeDecimal(7, 25);
            // K7MF013 is NOT NULL and K7MF014 is nullable. Both sit in the default sort, so rows
            // sharing K7mf003 and K7mf001 are ordered by these two dates before K7mf004.
            schema.AddColumn("K7MF013").SetTypeDatetime().SetNotNull();
            schema.AddColumn("K7MF014").SetTypeDatetime();
            schema.AddColumn("K7MF015").SetTypeBit().SetNotNull();
            schema.AddColumn("K7MF016").SetTypeVarChar(250);
            schema.AddColumn("K7MF017").SetTypeDecimal(7, 25);
            schema.AddColumn("K7MF800").SetTypeUniqueidentifier().SetNotNull();
            // The primary key is K7MF800 alone, matching KeyField(K7mf800). The schema declares no
            // uniqueness on any other column, so two rows may carry the same K7mf001, K7mf003 and
            // K7mf004 and still differ by GUID.
            schema.AddPrimaryKey("PK_WBIK7MF", "K7MF800", true);
            return schema;
        }

        #endregion

        #region Column Attributes

        /// <summary>
        /// 活動代號<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [DisplayName("活動代號")]
        [Column]
        public string K7mf001 { get; set; }

        /// <summary>
        /// 活動名稱<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 30)]
        [DisplayName("活動名稱")]
        [Column]
        public string K7mf002 { get; set; }

        /// <summary>
        /// 門市<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 6)]
        [DisplayName("門市")]
        [Column]
        public string K7mf003 { get; set; }

        /// <summary>
        /// 品號<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [DisplayName("品號")]
        [Column]
        public string K7mf004 { get; set; }

        /// <summary>
        /// 每叫貨數量<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("每叫貨數量")]
        [Column]
        public decimal? K7mf005 { get; set; }

        /// <summary>
        /// 活動類別<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("活動類別")]
        [Column]
        public int? K7mf006 { get; set; }

        /// <summary>
        /// 關聯品號<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [DisplayName("關聯品號")]
        [Column]
        public string K7mf007 { get; set; }

        /// <summary>
        /// 關聯品名<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 30)]
        [DisplayName("關聯品名")]
        [Column]
        public string K7mf008 { get; set; }

        /// <summary>
        /// 關聯規格<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 30)]
        [DisplayName("關聯規格")]
        [Column]
        public string K7mf009 { get; set; }

        /// <summary>
        /// 關聯單位<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 6)]
        [DisplayName("關聯單位")]
        [Column]
        public string K7mf010 { get; set; }

        /// <summary>
        /// 關聯單位名稱<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [DisplayName("關聯單位名稱")]
        [Column]
        public string K7mf011 { get; set; }

        /// <summary>
        /// 關聯數量<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("關聯數量")]
        [Column]
        public decimal? K7mf012 { get; set; }

        /// <summary>
        /// 起始日期<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("起始日期")]
        [Column]
        public DateTime? K7mf013 { get; set; }

        /// <summary>
        /// 截止日期<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("截止日期")]
        [Column]
        public DateTime? K7mf014 { get; set; }

        /// <summary>
        /// 啟用<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("啟用")]
        [Column]
        public bool? K7mf015 { get; set; }

        /// <summary>
        /// 活動說明<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 250)]
        [DisplayName("活動說明")]
        [Column]
        public string K7mf016 { get; set; }

        /// <summary>
        /// 促銷價<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("促銷價")]
        [Column]
        public decimal? K7mf017 { get; set; }

        /// <summary>
        /// GUID<br />
        /// </summary>
        [JsonProperty]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("GUID")]
        [Column]
        public Guid? K7mf800 { get; set; }

        #endregion
    }

    /// <summary>
    /// Adds no members; it inherits every column, attribute and the schema from the base class
    /// unchanged.
    /// </summary>
    public class Wbik7mfModel : Wbik7mfBaseModel
    {
    }
}
