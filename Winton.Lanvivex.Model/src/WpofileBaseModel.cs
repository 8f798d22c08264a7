/*
 * Maps the file list table: one row per company and file code, with a file name, a type, a publish
 * date, a remark, two GUID columns, and the creator's name and creation date. Unlike the store
 * tables, company code and file code are required when a row is added, not when it is updated. The
 * file name may run to 100 characters and the remark to 200.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The key and the ordering are the same pair, company code then file code, so a listing
    /// returns files grouped by company and sorted by code.
    /// </summary>
    [TableName("Wpofile")]
    [KeyField("File710,File001")]
    [OrderBy("File710,File001")]
    public class WpofileBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 檔案代號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("檔案代號")]
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Common, 30)]
        public string File001{ get; set; }

        /// <summary>
        /// 檔案名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("檔案名稱")]
        [MaxStringLength(ValidateAt.Common, 100)]
        public string File002{ get; set; }

        /// <summary>
        /// 檔案類型
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("檔案類型")]
        [MaxStringLength(ValidateAt.Common, 8)]
        public string File003{ get; set; }

        /// <summary>
        /// 發佈日期
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("發佈日期")]
        public System.DateTime? File004{ get; set; }

        /// <summary>
        /// 備註
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("備註")]
        [MaxStringLength(ValidateAt.Common, 200)]
        public string File005{ get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string File710{ get; set; }

        /// <summary>
        /// GUID
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("GUID")]
        public Guid? File800{ get; set; }

        /// <summary>
        /// A second nullable Guid column, mapped and serialized like File800 but with no summary
        /// describing it.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("")]
        public Guid? File880{ get; set; }

        /// <summary>
        /// 建立人員
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string File996{ get; set; }

        /// <summary>
        /// 建立日期
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("建立日期")]
        public System.DateTime? File997{ get; set; }

    }
}
