/*
 * Maps one row of table Wd2strg, a warehouse record according to its labels, onto a subclass of
 * LanvivexCustActiveRecord. Each property carries a display label, a column mapping and
 * JsonProperty so that Newtonsoft.Json serializes it; string properties also carry a length limit
 * tagged ValidateAt.Save. Rows are keyed and ordered by Strg710 then Strg001. The four inherited
 * audit properties are overridden to bind them to Strg996–Strg999, and Wd2strgModel derives from
 * this class without adding members.
 */
namespace Winton.Lanvivex.Model
{
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// The key is composite, with company code Strg710 first and warehouse code Strg001 second, so
    /// a warehouse code identifies a row only together with its company; OrderBy repeats the same
    /// sequence, and both parts are marked required at save.
    /// </summary>
    [KeyField("Strg710,Strg001")]
    [OrderBy("Strg710,Strg001")]
    [TableName("Wd2strg")]
    public class Wd2strgBaseModel : LanvivexCustActiveRecord
    {
        [DisplayName("庫別代號")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [RequiredField(ValidateAt.Save)]
        [Column]
        [JsonProperty]
        public string Strg001 { get; set; }

        [DisplayName("庫別名稱")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public string Strg002 { get; set; }

        [DisplayName("廠別代號")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [Column]
        [JsonProperty]
        public string Strg003 { get; set; }

        [DisplayName("庫別性質")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [Column]
        [JsonProperty]
        public string Strg004 { get; set; }

        [DisplayName("聯絡人")]
        [MaxStringLength(ValidateAt.Save, 12)]
        [Column]
        [JsonProperty]
        public string Strg005 { get; set; }

        [DisplayName("電話")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public string Strg006 { get; set; }

        [DisplayName("傳真")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public string Strg007 { get; set; }

        [DisplayName("E-Mail")]
        [MaxStringLength(ValidateAt.Save, 50)]
        [Column]
        [JsonProperty]
        public string Strg008 { get; set; }

        [DisplayName("備註")]
        [MaxStringLength(ValidateAt.Save, 100)]
        [Column]
        [JsonProperty]
        public string Strg009 { get; set; }

        [DisplayName("部門代號")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [Column]
        [JsonProperty]
        public string Strg010 { get; set; }

        [DisplayName("庫別存貨屬性")]
        [Column]
        [JsonProperty]
        public int? Strg011 { get; set; }

        [DisplayName("存貨使用屬性")]
        [Column]
        [JsonProperty]
        public int? Strg012 { get; set; }

        /// <summary>
        /// Strg013 and Strg014 flag inclusion in MPS and MRP; being bool?, null stays a state
        /// distinct from false.
        /// </summary>
        [DisplayName("納入MPS")]
        [Column]
        [JsonProperty]
        public bool? Strg013 { get; set; }

        [DisplayName("納入MRP")]
        [Column]
        [JsonProperty]
        public bool? Strg014 { get; set; }

        /// <summary>
        /// Stock-check method (Strg015) and shortage prompt (Strg016) are single-character codes,
        /// so any code value stored here must fit in one character.
        /// </summary>
        [DisplayName("庫存檢查方式")]
        [MaxStringLength(ValidateAt.Save, 1)]
        [Column]
        [JsonProperty]
        public string Strg015 { get; set; }

        [DisplayName("庫存不足提示")]
        [MaxStringLength(ValidateAt.Save, 1)]
        [Column]
        [JsonProperty]
        public string Strg016 { get; set; }

        [DisplayName("使用動態儲區管理")]
        [Column]
        [JsonProperty]
        public bool? Strg017 { get; set; }

        [DisplayName("倉庫說明")]
        [MaxStringLength(ValidateAt.Save, 250)]
        [Column]
        [JsonProperty]
        public string Strg021 { get; set; }

        /// <summary>
        /// Warehouse picture held as raw bytes, with no length limit declared, unlike the string
        /// columns.
        /// </summary>
        [DisplayName("倉庫圖片")]
        [Column]
        [JsonProperty]
        public byte[] Strg022 { get; set; }

        [DisplayName("省份")]
        [MaxStringLength(ValidateAt.Save, 10)]
        [Column]
        [JsonProperty]
        public string Strg023 { get; set; }

        [DisplayName("城市")]
        [MaxStringLength(ValidateAt.Save, 10)]
        [Column]
        [JsonProperty]
        public string Strg024 { get; set; }

        [DisplayName("距離")]
        [Column]
        [JsonProperty]
        public int? Strg027 { get; set; }

        /// <summary>
        /// Company code, first part of the key and required at save; its 6-character limit matches
        /// Strg001's.
        /// </summary>
        [DisplayName("企業別代號")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [RequiredField(ValidateAt.Save)]
        [Column]
        [JsonProperty]
        public string Strg710 { get; set; }

        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public System.Guid? Strg800 { get; set; }

        [DisplayName("")]
        [Column]
        [JsonProperty]
        public System.Guid? Strg880 { get; set; }

        /// <summary>
        /// Overrides the base audit property to bind it to column Strg996 with a label and a
        /// 20-character limit; Strg997–Strg999 below do the same for create time, editor and edit
        /// time.
        /// </summary>
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column("Strg996")]
        [JsonProperty]
        public override string CreatorId { get; set; }

        [DisplayName("建立時間")]
        [Column("Strg997")]
        [JsonProperty]
        public override System.DateTime? CreateAt { get; set; }

        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column("Strg998")]
        [JsonProperty]
        public override string EditorId { get; set; }

        [DisplayName("上次修改時間")]
        [Column("Strg999")]
        [JsonProperty]
        public override System.DateTime? EditAt { get; set; }

        /// <summary>
        /// Maximum stock amount is a double, while the three fee amounts after it are decimal, so
        /// arithmetic that mixes them needs an explicit conversion.
        /// </summary>
        [DisplayName("庫存最高金額")]
        [Column]
        [JsonProperty]
        public double? Strga1damnt { get; set; }

        [DisplayName("進出庫費")]
        [Column]
        [JsonProperty]
        public decimal? Strga2damnt { get; set; }

        [DisplayName("運輸費用")]
        [Column]
        [JsonProperty]
        public decimal? Strga3damnt { get; set; }

        [DisplayName("倉儲費用")]
        [Column]
        [JsonProperty]
        public decimal? Strga4damnt { get; set; }
    }
}
