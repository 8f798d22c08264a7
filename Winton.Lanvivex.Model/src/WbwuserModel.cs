/*
 * Maps the Wbwuser table: WbwuserBaseModel declares the columns with Column, JsonProperty and
 * DisplayName, and WbwuserModel reuses them unchanged. Its RequiredField rules are flagged for
 * Insert only, so User001 and User800 are declared as required on insert but not on a later
 * Update. The length limits are declared for Update.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// User800 is the key, yet it is absent from the OrderBy list User001,User002. As declared, a
    /// 21-character User001 is over its Update limit of 20, while User003 allows 30. Unlike
    /// Wbwtokn, this table has no audit columns.
    /// </summary>
    [TableName("Wbwuser")]
    [KeyField("User800")]
    [OrderBy("User001,User002")]
    public class WbwuserBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 使用者代號
        /// </summary>
        [RequiredField(ValidateAt.Insert)]
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("使用者代號")]
        public string User001 { get; set; }

        /// <summary>
        /// 使用者名稱
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 40)]
        [JsonProperty]
        [Column]
        [DisplayName("使用者名稱")]
        public string User002 { get; set; }

        /// <summary>
        /// 密碼
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 30)]
        [JsonProperty]
        [Column]
        [DisplayName("密碼")]
        public string User003 { get; set; }

        /// <summary>
        /// 變更密碼否
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("變更密碼否")]
        public bool? User004 { get; set; }

        /// <summary>
        /// 狀態
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("狀態")]
        public bool? User005 { get; set; }

        /// <summary>
        /// 員工編號
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 12)]
        [JsonProperty]
        [Column]
        [DisplayName("員工編號")]
        public string User006 { get; set; }

        /// <summary>
        /// 門市部門代號
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("門市部門代號")]
        public string User007 { get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        public string User710 { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        [RequiredField(ValidateAt.Insert)]
        [JsonProperty]
        [Column]
        [DisplayName("GUID")]
        public Guid? User800 { get; set; }
    }

    /// <summary>
    /// Adds nothing; all column mappings come from WbwuserBaseModel.
    /// </summary>
    public class WbwuserModel : WbwuserBaseModel
    {
    }
}
