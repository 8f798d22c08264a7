/*
 * Maps one row of table Wd2rqmf onto properties through MicroOrm attributes, on top of
 * LanvivexCustActiveRecord. Rows are keyed by the composite Rqmf710, Rqmf001, Rqmf002 and sorted
 * by those same three columns. Every property carries both Column and JsonProperty, so each one is
 * persisted and also serialized by Newtonsoft.Json under its own property name. Only the three key
 * columns are required, and only on insert. Every string property except Rqmfsigntext has a length
 * limit that is checked on every validation. Value types are nullable, so an unset column stays
 * null instead of 0 or false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 請購單單頭
    /// </summary>
    [TableName("Wd2rqmf")]
    [KeyField(nameof(Rqmf710) + "," + nameof(Rqmf001) + "," + nameof(Rqmf002))]
    [OrderBy(nameof(Rqmf710) + "," + nameof(Rqmf001) + "," + nameof(Rqmf002))]
    public class Wd2rqmfBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// This is a separate column from Rqmfismommy, even though both have the same display name,
        /// so setting one does not change the other. Null is distinct from false here.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("已產生後續單據")]
        public bool? Ismommy { get; set; }

        /// <summary>
        /// This is the second key column. It is required only when inserting, while the
        /// 10-character limit applies on every validation.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("請購單據")]
        [RequiredField(ValidateAt.Insert)]
        [MaxStringLength(ValidateAt.Always, 10)]
        public string Rqmf001 { get; set; }

        /// <summary>
        /// This is the third key column, limited to 20 characters. Rows that share Rqmf710 and
        /// Rqmf001 but differ here, for example "A1" and "A2", are two different records.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("請購單號")]
        [RequiredField(ValidateAt.Insert)]
        [MaxStringLength(ValidateAt.Always, 20)]
        public string Rqmf002 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("請購日期")]
        public DateTime? Rqmf003 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("廠別")]
        [MaxStringLength(ValidateAt.Always, 6)]
        public string Rqmf004 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("請購部門")]
        [MaxStringLength(ValidateAt.Always, 6)]
        public string Rqmf005 { get; set; }

        /// <summary>
        /// The one-character limit means this column holds a single code character.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("來源類別")]
        [MaxStringLength(ValidateAt.Always, 1)]
        public string Rqmf006 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("請購人員")]
        [MaxStringLength(ValidateAt.Always, 12)]
        public string Rqmf007 { get; set; }

        /// <summary>
        /// The quantity total is a decimal, so it can hold fractions, while the package total below
        /// is a whole-number int. Neither value is calculated in this class.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("請購數量合計")]
        public decimal? Rqmf008 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("包裝數量合計")]
        public int? Rqmf009 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("備註")]
        [MaxStringLength(ValidateAt.Always, 200)]
        public string Rqmf010 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("銷售點代號")]
        [MaxStringLength(ValidateAt.Always, 10)]
        public string Rqmf011 { get; set; }

        /// <summary>
        /// The length limits of 10 and 20 on this property and the next match those of the key
        /// columns Rqmf001 and Rqmf002.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("相??据??")]
        [MaxStringLength(ValidateAt.Always, 10)]
        public string Rqmf012 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("相??据??")]
        [MaxStringLength(ValidateAt.Always, 20)]
        public string Rqmf013 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("門市請購")]
        public bool? Rqmf014 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("門市已生產推算")]
        public bool? Rqmf015 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("運費結帳單據GUID")]
        public Guid? Rqmf016 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("補配叫貨")]
        public bool? Rqmf017 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("總部門市叫貨GUID")]
        public Guid? Rqmf018 { get; set; }

        /// <summary>
        /// This int code and the next one have no defined values in this class.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("提貨方式")]
        public int? Rqmf019 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("配送方式")]
        public int? Rqmf020 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("已叫貨審核")]
        public bool? Rqmf021 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("已導出審核資料到BW")]
        public bool? Rqmf022 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("加急")]
        public bool? Rqmf023 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("聯絡人")]
        [MaxStringLength(ValidateAt.Always, 30)]
        public string Rqmf024 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("聯絡電話")]
        [MaxStringLength(ValidateAt.Always, 30)]
        public string Rqmf025 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("送貨地址")]
        [MaxStringLength(ValidateAt.Always, 250)]
        public string Rqmf026 { get; set; }

        /// <summary>
        /// This is the first key column and the first sort column, limited to 6 characters and
        /// required on insert.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.Insert)]
        [MaxStringLength(ValidateAt.Always, 6)]
        public string Rqmf710 { get; set; }

        /// <summary>
        /// The display name is empty, so this column has no label.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("")]
        public Guid? Rqmf790 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("GUID")]
        public Guid? Rqmf800 { get; set; }

        /// <summary>
        /// This version number is a plain nullable int, and nothing in this class increments it.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("單據版號")]
        public int? Rqmf801 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("BW叫貨GUID")]
        public Guid? Rqmf802 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("BW付款標記")]
        public int? Rqmf803 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("")]
        public Guid? Rqmf880 { get; set; }

        /// <summary>
        /// This status code and the closing state in Rqmf988 are unconstrained ints in this class.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("單據狀態")]
        public int? Rqmf900 { get; set; }

        /// <summary>
        /// The person fields from here on are limited to 20 characters each, and each is paired
        /// with a nullable DateTime that has no automatic default.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("送簽人員")]
        [MaxStringLength(ValidateAt.Always, 20)]
        public string Rqmf986 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("送簽日期")]
        public DateTime? Rqmf987 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("結案狀態")]
        public int? Rqmf988 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("簽核人員")]
        [MaxStringLength(ValidateAt.Always, 20)]
        public string Rqmf989 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("簽核日期")]
        public DateTime? Rqmf990 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("作廢/結案人員")]
        [MaxStringLength(ValidateAt.Always, 20)]
        public string Rqmf991 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("作廢/結案日期")]
        public DateTime? Rqmf992 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("撤簽人員")]
        [MaxStringLength(ValidateAt.Always, 20)]
        public string Rqmf993 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Always, 20)]
        public string Rqmf996 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("建立日期")]
        public DateTime? Rqmf997 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Always, 20)]
        public string Rqmf998 { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("上次修改日期")]
        public DateTime? Rqmf999 { get; set; }

        /// <summary>
        /// Both money amounts are nullable decimals that keep the exact value stored.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("叫貨總金額")]
        public decimal? Rqmfa1damnt { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("運費")]
        public decimal? Rqmfa2damnt { get; set; }

        [Column]
        [JsonProperty]
        [DisplayName("已產生後續單據")]
        public bool? Rqmfismommy { get; set; }

        /// <summary>
        /// This is the only string property with no MaxStringLength, so these attributes put no
        /// limit on the length of the signing note.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("簽核說明")]
        public string Rqmfsigntext { get; set; }
    }
}
