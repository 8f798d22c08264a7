/*
 * Maps the Admauth table to a record type whose columns are labelled as account data: code, name,
 * password, status flags, employee number, phone number and a verification code with its
 * timestamp. Rows are keyed and ordered by the GUID column Auth800 alone. The audit overrides
 * store creator and editor data in columns Auth996 to Auth999.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The key is the single column Auth800, not the enterprise and code columns, and Auth800
    /// carries no RequiredField attribute.
    /// </summary>
    [OrderBy("Auth800")]
    [KeyField("Auth800")]
    [TableName("Admauth")]
    public class AdmauthBaseModel : LanvivexCustActiveRecord
    {
        
        /// <summary>
        /// The length limits on Auth710, Auth001, Auth002 and Auth003 are checked at
        /// ValidateAt.Update. Those from Auth006 onward, including the audit fields, are checked at
        /// ValidateAt.Save.
        /// </summary>
        [DisplayName("企業別代號")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Auth710 { get; set; }

        
        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public Guid? Auth800 { get; set; }

        
        [MaxStringLength(ValidateAt.Update, 20)]
        [Column]
        [DisplayName("代號")]
        [JsonProperty]
        public string Auth001 { get; set; }

        
        [JsonProperty]
        [MaxStringLength(ValidateAt.Update, 40)]
        [DisplayName("名稱")]
        [Column]
        public string Auth002 { get; set; }

        
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.Update, 30)]
        [DisplayName("密碼")]
        public string Auth003 { get; set; }

        
        /// <summary>
        /// The flags Auth004, Auth005, Auth009, Auth011 and Auth012 are nullable, so each can be
        /// null as well as true or false. No default is set in this class.
        /// </summary>
        [DisplayName("變更密碼否")]
        [Column]
        [JsonProperty]
        public bool? Auth004 { get; set; }

        
        [JsonProperty]
        [Column]
        [DisplayName("狀態")]
        public bool? Auth005 { get; set; }

        
        [JsonProperty]
        [DisplayName("員工編號")]
        [Column]
        [MaxStringLength(ValidateAt.Save, 12)]
        public string Auth006 { get; set; }

        
        [Column]
        [JsonProperty]
        [DisplayName("允許登錄BW")]
        public bool? Auth009 { get; set; }

        
        [DisplayName("是否總部客戶")]
        [Column]
        [JsonProperty]
        public bool? Auth011 { get; set; }

        
        [DisplayName("允許在BW上修改密碼")]
        [Column]
        [JsonProperty]
        public bool? Auth012 { get; set; }

        
        [DisplayName("手機號碼")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.Save, 30)]
        public string Auth015 { get; set; }

        
        /// <summary>
        /// Auth016 holds at most 6 characters and is labelled as the current phone verification
        /// code. Auth017 is labelled as the time that code was generated.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("當前手機驗證碼")]
        [MaxStringLength(ValidateAt.Save, 6)]
        public string Auth016 { get; set; }

        
        [JsonProperty]
        [DisplayName("驗證碼產生時間")]
        [Column]
        public DateTime? Auth017 { get; set; }

        
        [DisplayName("上次密碼修改日期")]
        [Column]
        [JsonProperty]
        public DateTime? Auth018 { get; set; }

        
        /// <summary>
        /// The audit overrides map to Auth996 through Auth999 through the Column argument, in the
        /// same way as the other models.
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column("Auth996")]
        [DisplayName("建立人員")]
        public override string CreatorId { get; set; }

        
        [DisplayName("建立時間")]
        [Column("Auth997")]
        [JsonProperty]
        public override DateTime? CreateAt { get; set; }

        
        [Column("Auth998")]
        [DisplayName("上次修改人員")]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        public override string EditorId { get; set; }

        
        [JsonProperty]
        [DisplayName("上次修改時間")]
        [Column("Auth999")]
        public override DateTime? EditAt { get; set; }

    }
}
