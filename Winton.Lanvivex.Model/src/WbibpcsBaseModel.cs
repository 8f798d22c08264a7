using System;
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using System.Security.Cryptography;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// ERP 資料
    /// </summary>
    [TableName("Wbibpcs")]
    [OrderBy(nameof(Bpcs005))]
    [KeyField(nameof(Bpcs005))]
    public class WbibpcsBaseModel : LanvivexActiveRecord
    {
        
        /// <summary>
        /// ERP 服務器
        /// </summary>
        [MaxStringLength(ValidateAt.Gui,30)]
        [DisplayName("ERP 服務器")]
        [JsonProperty]
        [Column]
        public string Bpcs001 { get; set; }

        /// <summary>
        /// ERP 資料庫
        /// </summary>
        [MaxStringLength(ValidateAt.Gui,30)]
        [DisplayName("ERP 資料庫")]
        [JsonProperty]
        [Column]
        public string Bpcs002 { get; set; }

        /// <summary>
        /// ERP 用戶名
        /// </summary>
        [MaxStringLength(ValidateAt.Gui,30)]
        [DisplayName("ERP 用戶名")]
        [JsonProperty]
        [Column]
        public string Bpcs003 { get; set; }

        /// <summary>
        /// ERP 密碼
        /// </summary>
        [MaxStringLength(ValidateAt.Gui,30)]
        [DisplayName("ERP 密碼")]
        [JsonProperty]
        [Column]
        public string Bpcs004 { get; set; }

        /// <summary>
        /// ERP 企業別
        /// </summary>
        [MaxStringLength(ValidateAt.Gui,30)]
        [RequiredField(ValidateAt.Db|ValidateAt.Gui)]
        [DisplayName("ERP 企業別")]
        [JsonProperty]
        [Column]
        public string Bpcs005 { get; set; }

        /// <summary>
        /// Guid
        /// </summary>
        [DisplayName("Guid")]
        [JsonProperty]
        [Column]
        public string Bpcs800 { get; set; }
    }
}
