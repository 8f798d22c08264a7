/*
 * Maps one row of table Wd2type, an item category according to its labels, onto a
 * LanvivexCustActiveRecord subclass, with each property labelled, mapped to a column and
 * serialized by Newtonsoft.Json, and string properties length-limited at save. Rows are keyed and
 * ordered by Type001, Type002, Type710, so a category code is distinct only within its
 * classification method and company.
 */
namespace Winton.Lanvivex.Model
{
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// Here the company code Type710 comes last in the key, whereas Wd2strg and Wd2utmf put their
    /// company code first.
    /// </summary>
    [KeyField("Type001,Type002,Type710")]
    [OrderBy("Type001,Type002,Type710")]
    [TableName("Wd2type")]
    public class Wd2typeBaseModel : LanvivexCustActiveRecord
    {
        [DisplayName("分類方式")]
        [MaxStringLength(ValidateAt.Save, 1)]
        [RequiredField(ValidateAt.Save)]
        [Column]
        [JsonProperty]
        public string Type001 { get; set; }

        [DisplayName("品號類別代號")]
        [MaxStringLength(ValidateAt.Save, 10)]
        [RequiredField(ValidateAt.Save)]
        [Column]
        [JsonProperty]
        public string Type002 { get; set; }

        [DisplayName("品號類別名稱")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public string Type003 { get; set; }

        /// <summary>
        /// Type004 to Type008 each hold an account code of up to 20 characters: inventory, sales
        /// revenue, sales return, purchase and purchase return.
        /// </summary>
        [DisplayName("存貨科目")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public string Type004 { get; set; }

        [DisplayName("銷貨收入科目")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public string Type005 { get; set; }

        [DisplayName("銷貨退回科目")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public string Type006 { get; set; }

        [DisplayName("進貨科目")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public string Type007 { get; set; }

        [DisplayName("進貨退出科目")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public string Type008 { get; set; }

        [DisplayName("品號屬性類別代碼")]
        [MaxStringLength(ValidateAt.Save, 10)]
        [Column]
        [JsonProperty]
        public string Type009 { get; set; }

        /// <summary>
        /// Dimensions in centimetres as nullable doubles; null means no value was recorded.
        /// </summary>
        [DisplayName("長度(CM)")]
        [Column]
        [JsonProperty]
        public double? Type010 { get; set; }

        [DisplayName("寬度(CM)")]
        [Column]
        [JsonProperty]
        public double? Type011 { get; set; }

        [DisplayName("高度(CM)")]
        [Column]
        [JsonProperty]
        public double? Type012 { get; set; }

        /// <summary>
        /// Type013 and Type014 name the parent classification method and category; their 1- and
        /// 10-character limits match Type001 and Type002, so a parent's key parts fit here
        /// unchanged.
        /// </summary>
        [DisplayName("隸屬分類方式")]
        [MaxStringLength(ValidateAt.Save, 1)]
        [Column]
        [JsonProperty]
        public string Type013 { get; set; }

        [DisplayName("隸屬品號類別")]
        [MaxStringLength(ValidateAt.Save, 10)]
        [Column]
        [JsonProperty]
        public string Type014 { get; set; }

        [DisplayName("備註")]
        [MaxStringLength(ValidateAt.Save, 250)]
        [Column]
        [JsonProperty]
        public string Type015 { get; set; }

        [DisplayName("企業別代號")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [RequiredField(ValidateAt.Save)]
        [Column]
        [JsonProperty]
        public string Type710 { get; set; }

        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public System.Guid? Type800 { get; set; }

        [DisplayName("")]
        [Column]
        [JsonProperty]
        public System.Guid? Type880 { get; set; }

        [DisplayName("存貨上限額度")]
        [Column]
        [JsonProperty]
        public double? Typea1damnt { get; set; }
    }
}
