/*
 * Maps the Pusetpu table, whose columns are labelled as purchasing settings, to a record type
 * keyed and ordered by Etpu710. The columns hold integer mode codes, boolean switches and the
 * parts of a lot-number coding rule.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// With Etpu710 as the only key column, each enterprise code identifies at most one settings
    /// row.
    /// </summary>
    [KeyField("Etpu710")]
    [OrderBy("Etpu710")]
    [TableName("Pusetpu")]
    public class PusetpuBaseModel : LanvivexCustActiveRecord
    {
        
        /// <summary>
        /// Etpu001, Etpu002, Etpu005, Etpu007, Etpu009 and Etpu010 are nullable integers whose
        /// meanings are not defined in this class.
        /// </summary>
        [DisplayName("訂金發票開立方式")]
        [Column]
        [JsonProperty]
        public int? Etpu001 { get; set; }

        
        [JsonProperty]
        [Column]
        [DisplayName("訂金付款控制方式")]
        public int? Etpu002 { get; set; }

        
        [DisplayName("採用採購變更單")]
        [Column]
        [JsonProperty]
        public bool? Etpu003 { get; set; }

        
        [Column]
        [JsonProperty]
        [DisplayName("進貨時須完備編(機)號資料")]
        public bool? Etpu004 { get; set; }

        
        [JsonProperty]
        [DisplayName("採購時品號限制範圍")]
        [Column]
        public int? Etpu005 { get; set; }

        
        /// <summary>
        /// Etpu006 to Etpu011 are labelled as the lot-number coding settings: an on/off flag, a
        /// prefix kind, a fixed prefix, a count of year digits, a suffix kind and a fixed suffix.
        /// </summary>
        [DisplayName("採用進貨批號編碼原則")]
        [Column]
        [JsonProperty]
        public bool? Etpu006 { get; set; }

        
        [DisplayName("批號前置碼別")]
        [JsonProperty]
        [Column]
        public int? Etpu007 { get; set; }

        
        /// <summary>
        /// The fixed prefix and the fixed suffix are each limited to 10 characters, checked at
        /// ValidateAt.Update.
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Update, 10)]
        [DisplayName("批號固定前置碼")]
        [Column]
        public string Etpu008 { get; set; }

        
        [Column]
        [DisplayName("批號年碼數")]
        [JsonProperty]
        public int? Etpu009 { get; set; }

        
        [Column]
        [DisplayName("批號後置碼別")]
        [JsonProperty]
        public int? Etpu010 { get; set; }

        
        [DisplayName("批號固定後置碼")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Update, 10)]
        public string Etpu011 { get; set; }

        
        /// <summary>
        /// Etpu710 is required only at ValidateAt.Create, while its 6-character limit is checked at
        /// ValidateAt.Update.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.Create)]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Etpu710 { get; set; }

        
        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public Guid? Etpu800 { get; set; }

        
        [JsonProperty]
        [Column]
        [DisplayName("")]
        public Guid? Etpu880 { get; set; }
    }
}
