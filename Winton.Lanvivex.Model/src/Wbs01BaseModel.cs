/*
 * Maps the Wbs01 table to a class whose properties all carry Column, JsonProperty and DisplayName
 * attributes, so one instance serves as a table row, a JSON object and a set of labelled fields.
 * Bs01001 is the key and the sort field, and it is the only property marked RequiredField. Every
 * string property carries a save-time length cap. The class adds no methods, so any loading,
 * saving or checking is left to LanvivexCustActiveRecord and whatever reads these attributes.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// KeyField and OrderBy both name Bs01001 through nameof, so the field that identifies a row
    /// also sets the order rows are listed in. Renaming the property keeps both attributes in step
    /// with it. The TableName is a literal and does not follow renames.
    /// </summary>
    [TableName("Wbs01")]
    [KeyField(nameof(Bs01001))]
    [OrderBy(nameof(Bs01001))]
    public class Wbs01BaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// Labelled 企業別代號 (enterprise code). The two checks are tied to different ValidateAt
        /// stages: All for presence and Save for the 6-character cap. WbwcusdBaseModel's Cusd710
        /// carries the same label and the same cap of 6.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 6)]
        [RequiredField(ValidateAt.All)]
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        public string Bs01001 { get; set; }

        [MaxStringLength(ValidateAt.Save, 12)]
        [JsonProperty]
        [Column]
        [DisplayName("簡稱")]
        public string Bs01002 { get; set; }

        [MaxStringLength(ValidateAt.Save, 60)]
        [JsonProperty]
        [Column]
        [DisplayName("名稱")]
        public string Bs01003 { get; set; }

        /// <summary>
        /// Currency code, capped at 3 characters. The two int? fields after it, labelled
        /// multi-currency and exchange-rate operator, accept null, and this class fixes no set of
        /// allowed values for them.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 3)]
        [JsonProperty]
        [Column]
        [DisplayName("幣別代號")]
        public string Bs01004 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("多重幣別")]
        public int? Bs01005 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("匯率運算符號")]
        public int? Bs01006 { get; set; }

        /// <summary>
        /// Bs01007 to Bs01011 share a cap of 6 characters. By label they hold the country code and
        /// the sales, purchasing, billing and payment units.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("國別代號")]
        public string Bs01007 { get; set; }

        [MaxStringLength(ValidateAt.Save, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("銷售單位")]
        public string Bs01008 { get; set; }

        [MaxStringLength(ValidateAt.Save, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("採購單位")]
        public string Bs01009 { get; set; }

        [MaxStringLength(ValidateAt.Save, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("請款單位")]
        public string Bs01010 { get; set; }

        [MaxStringLength(ValidateAt.Save, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("付款單位")]
        public string Bs01011 { get; set; }

        /// <summary>
        /// Tax registration number (cap 9) and unified business number (cap 8). Length is the only
        /// rule declared on these two; there is no format or digit check.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 9)]
        [JsonProperty]
        [Column]
        [DisplayName("稅籍編號")]
        public string Bs01030 { get; set; }

        [MaxStringLength(ValidateAt.Save, 8)]
        [JsonProperty]
        [Column]
        [DisplayName("統一編號")]
        public string Bs01031 { get; set; }

        /// <summary>
        /// Payroll settings run from here to Bs01035: filing method, income category code (3
        /// characters), days per month as int? and hours per day as decimal?. Because hours per day
        /// is a decimal, a fractional working day such as 7.5 fits.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("薪資所得申報方式")]
        public int? Bs01032 { get; set; }

        [MaxStringLength(ValidateAt.Save, 3)]
        [JsonProperty]
        [Column]
        [DisplayName("薪資所得所屬類別代號")]
        public string Bs01033 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("薪資每月日數")]
        public int? Bs01034 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("薪資每日時數")]
        public decimal? Bs01035 { get; set; }

        /// <summary>
        /// Bs01036 to Bs01039 hold decimal-place counts, by label for payroll income and for
        /// self-made quantity, unit price and amount. They are int? with no declared range, so null
        /// and negative values pass these attributes.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("小數點位數(薪資所得)")]
        public int? Bs01036 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("小數點位數(自製數量)")]
        public int? Bs01037 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("小數點位數(自製單價)")]
        public int? Bs01038 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("小數點位數(自製金額)")]
        public int? Bs01039 { get; set; }

        /// <summary>
        /// Bs01040 to Bs01048, apart from Bs01042 (responsible person), have display labels
        /// beginning with "Cancel". They are still mapped Columns and JSON properties like every
        /// other field.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 3)]
        [JsonProperty]
        [Column]
        [DisplayName("Cancel 稅捐機關代號")]
        public string Bs01040 { get; set; }

        [MaxStringLength(ValidateAt.Save, 4)]
        [JsonProperty]
        [Column]
        [DisplayName("Cancel 媒體代號")]
        public string Bs01041 { get; set; }

        [MaxStringLength(ValidateAt.Save, 10)]
        [JsonProperty]
        [Column]
        [DisplayName("負責人")]
        public string Bs01042 { get; set; }

        [MaxStringLength(ValidateAt.Save, 10)]
        [JsonProperty]
        [Column]
        [DisplayName("Cancel 媒體聯絡人")]
        public string Bs01043 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("Cancel 媒體聯絡電話")]
        public string Bs01044 { get; set; }

        /// <summary>
        /// Bs01045 and Bs01046 are capped at 1 character, so each holds a single-character mark.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 1)]
        [JsonProperty]
        [Column]
        [DisplayName("Cancel 上市公司註記")]
        public string Bs01045 { get; set; }

        [MaxStringLength(ValidateAt.Save, 1)]
        [JsonProperty]
        [Column]
        [DisplayName("Cancel 金融機構註記")]
        public string Bs01046 { get; set; }

        [MaxStringLength(ValidateAt.Save, 12)]
        [JsonProperty]
        [Column]
        [DisplayName("Cancel 房屋稅籍編號")]
        public string Bs01047 { get; set; }

        [MaxStringLength(ValidateAt.Save, 8)]
        [JsonProperty]
        [Column]
        [DisplayName("Cancel 總繳機構統一編號")]
        public string Bs01048 { get; set; }

        /// <summary>
        /// Contact block: Bs01049 to Bs01055 hold the postal code (6), address (120), contact
        /// person, phone, mobile and fax (20 each) and e-mail (40). Bs01056 to Bs01062 repeat the
        /// same seven fields with identical caps for the registered (設籍) address.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("(聯絡)郵遞區號")]
        public string Bs01049 { get; set; }

        [MaxStringLength(ValidateAt.Save, 120)]
        [JsonProperty]
        [Column]
        [DisplayName("(聯絡)地址")]
        public string Bs01050 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("(聯絡)聯絡人員")]
        public string Bs01051 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("(聯絡)電話")]
        public string Bs01052 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("(聯絡)行動")]
        public string Bs01053 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("(聯絡)傳真")]
        public string Bs01054 { get; set; }

        [MaxStringLength(ValidateAt.Save, 40)]
        [JsonProperty]
        [Column]
        [DisplayName("(聯絡)e-mail")]
        public string Bs01055 { get; set; }

        [MaxStringLength(ValidateAt.Save, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("(設籍)郵遞區號")]
        public string Bs01056 { get; set; }

        [MaxStringLength(ValidateAt.Save, 120)]
        [JsonProperty]
        [Column]
        [DisplayName("(設籍)地址")]
        public string Bs01057 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("(設籍)聯絡人員")]
        public string Bs01058 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("(設籍)電話")]
        public string Bs01059 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("(設籍)行動")]
        public string Bs01060 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("(設籍)傳真")]
        public string Bs01061 { get; set; }

        [MaxStringLength(ValidateAt.Save, 40)]
        [JsonProperty]
        [Column]
        [DisplayName("(設籍)e-mail")]
        public string Bs01062 { get; set; }

        /// <summary>
        /// The English address allows 240 characters, twice the 120 of the two address fields
        /// above. The English name allows 100 characters, against 60 for Bs01003.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 240)]
        [JsonProperty]
        [Column]
        [DisplayName("英文地址")]
        public string Bs01063 { get; set; }

        [MaxStringLength(ValidateAt.Save, 100)]
        [JsonProperty]
        [Column]
        [DisplayName("英文名稱")]
        public string Bs01064 { get; set; }

        /// <summary>
        /// Institution code and tax registration number, 20 characters each. This tax registration
        /// field is separate from the 9-character Bs01030.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("機構代號")]
        public string Bs01065 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("稅務登記號")]
        public string Bs01066 { get; set; }

        /// <summary>
        /// Three nullable Guid columns. Bs01995 is labelled as automatic, but nothing in this class
        /// generates it, so a new instance leaves all three null until something assigns them.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("GUID")]
        public Guid? Bs01800 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("")]
        public Guid? Bs01880 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("GUID(自動)")]
        public Guid? Bs01995 { get; set; }

        /// <summary>
        /// Audit fields: the creator and last-modifier names are capped at 10 characters here,
        /// while WbwcostBaseModel allows 20 for its matching fields. This class does not set the
        /// DateTime? stamps.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 10)]
        [JsonProperty]
        [Column]
        [DisplayName("建立人員")]
        public string Bs01996 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("建立日期")]
        public DateTime? Bs01997 { get; set; }

        [MaxStringLength(ValidateAt.Save, 10)]
        [JsonProperty]
        [Column]
        [DisplayName("上次修改人員")]
        public string Bs01998 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("上次修改日期")]
        public DateTime? Bs01999 { get; set; }
    }
}
