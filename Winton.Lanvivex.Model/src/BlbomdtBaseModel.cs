/*
 * Maps the Blbomdt table to a record type whose columns are labelled as material lines: sequence,
 * material item, unit, a usage numerator and denominator, process step, effective and expiry
 * dates, and several type codes. Rows are keyed and ordered by the GUID Omdt800. Every length and
 * precision check runs at ValidateAt.Save, and audit data goes to columns Omdt996 to Omdt999.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Omdt800 is both the sole key and the only required field.
    /// </summary>
    [OrderBy("Omdt800")]
    [KeyField("Omdt800")]
    [TableName("Blbomdt")]
    public class BlbomdtBaseModel : LanvivexCustActiveRecord
    {
        
        [Column]
        [JsonProperty]
        [DisplayName("序號")]
        public int? Omdt002 { get; set; }

        
        [DisplayName("材料品號")]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        public string Omdt003 { get; set; }

        
        [Column]
        [DisplayName("用量單位")]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 12)]
        public string Omdt004 { get; set; }

        
        /// <summary>
        /// Omdt005 and Omdt006 are labelled as the numerator and denominator of the usage quantity
        /// and are stored separately. Nothing in this class divides them or rejects a zero or null
        /// denominator.
        /// </summary>
        [JsonProperty]
        [DisplayName("用量分子")]
        [Column]
        public decimal? Omdt005 { get; set; }

        
        [Column]
        [DisplayName("用量分母")]
        [JsonProperty]
        public decimal? Omdt006 { get; set; }

        
        [JsonProperty]
        [Column]
        [DisplayName("工序")]
        public int? Omdt007 { get; set; }

        
        /// <summary>
        /// Omdt008 and Omdt009 are labelled as the effective and expiry dates. No attribute here
        /// checks that one comes before the other, and either may be null.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("生效日期")]
        public DateTime? Omdt008 { get; set; }

        
        [Column]
        [DisplayName("失效日期")]
        [JsonProperty]
        public DateTime? Omdt009 { get; set; }

        
        /// <summary>
        /// Omdt011, Omdt014 and Omdt018 are plain nullable integer codes. Their allowed values are
        /// not defined in this class.
        /// </summary>
        [JsonProperty]
        [DisplayName("材料型態")]
        [Column]
        public int? Omdt011 { get; set; }

        
        [Column]
        [DisplayName("標準成本計算")]
        [JsonProperty]
        public bool? Omdt013 { get; set; }

        
        [DisplayName("有取替代材料")]
        [JsonProperty]
        [Column]
        public int? Omdt014 { get; set; }

        
        [MaxStringLength(ValidateAt.Save, 200)]
        [JsonProperty]
        [Column]
        [DisplayName("備註")]
        public string Omdt015 { get; set; }

        
        [DisplayName("領料方式")]
        [JsonProperty]
        [Column]
        public int? Omdt018 { get; set; }

        
        /// <summary>
        /// Omdt700 is a second GUID column, separate from the key Omdt800, and is labelled with an
        /// MF suffix.
        /// </summary>
        [JsonProperty]
        [DisplayName("GUID(MF)")]
        [Column]
        public Guid? Omdt700 { get; set; }

        
        [JsonProperty]
        [DisplayName("企業別代號")]
        [Column]
        [MaxStringLength(ValidateAt.Save, 12)]
        public string Omdt710 { get; set; }

        
        [JsonProperty]
        [Column]
        [RequiredField(ValidateAt.Save)]
        [DisplayName("GUID")]
        public Guid? Omdt800 { get; set; }

        
        [DisplayName("建立人員")]
        [Column("Omdt996")]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        public override string CreatorId { get; set; }

        
        [DisplayName("建立日期")]
        [Column("Omdt997")]
        [JsonProperty]
        public override DateTime? CreateAt { get; set; }

        
        [Column("Omdt998")]
        [DisplayName("上次修改人員")]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        public override string EditorId { get; set; }

        
        [DisplayName("上次修改日期")]
        [Column("Omdt999")]
        [JsonProperty]
        public override DateTime? EditAt { get; set; }

        
        /// <summary>
        /// The label gives the unit as percent. The DecimalPrecision attribute applies its check at
        /// ValidateAt.Save.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("損耗率%")]
        [DecimalPrecision("Lpdt037", 26, ValidateAt.Save)]
        public decimal? Omdta01irat { get; set; }

    }
}
