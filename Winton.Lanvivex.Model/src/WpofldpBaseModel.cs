/*
 * Maps rows that pair a store with a Guid, Fldp700, whose display name is FILE800, the same name
 * as the GUID column of the file table. Each row also holds a sequence number, a store code, a
 * full store code and a company code, and the last three are required on add. Each row also
 * carries its own GUID columns and a creator and creation date.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// A row is identified by that Guid and the store code, so a store appears once per such Guid.
    /// Listings sort by company code and sequence number instead, and that order need not follow
    /// the key.
    /// </summary>
    [TableName("Wpofldp")]
    [KeyField("Fldp700,Fldp002")]
    [OrderBy("Fldp710,Fldp001")]
    public class WpofldpBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 序號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("序號")]
        public int? Fldp001{ get; set; }

        /// <summary>
        /// 門市代號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("門市代號")]
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Fldp002{ get; set; }

        /// <summary>
        /// 門市全碼
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("門市全碼")]
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Common, 10)]
        public string Fldp003{ get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Fldp710{ get; set; }

        /// <summary>
        /// FILE800
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("FILE800")]
        [MaxStringLength(ValidateAt.Common, 8)]
        public Guid? Fldp700{ get; set; }

        /// <summary>
        /// GUID
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("GUID")]
        public Guid? Fldp800{ get; set; }

        /// <summary>
        /// A second nullable Guid column, mapped and serialized like Fldp800, with no summary of
        /// its own.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("")]
        public Guid? Fldp880{ get; set; }

        /// <summary>
        /// 建立人員
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string Fldp996{ get; set; }

        /// <summary>
        /// 建立日期
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("建立日期")]
        public System.DateTime? Fldp997{ get; set; }

    }
}
