/*
 * Maps the Wkzu8sd table, keyed and ordered by U8sd710. Each row holds two sets of host, database,
 * user name and password strings, U8sd001 to U8sd004 and U8sd005 to U8sd008, plus a GUID and audit
 * columns.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// As in Wkzcosd, there is one row per enterprise code.
    /// </summary>
    [TableName("Wkzu8sd")]
    [KeyField("U8sd710")]
    [OrderBy("U8sd710")]
    public class Wkzu8sdBaseModel : LanvivexCustActiveRecord
    {
        #region Auto-generated properties
        /// <summary>
        /// None of U8sd001 to U8sd008 declares a length limit or a required flag. Only Column and
        /// JsonProperty are applied to them.
        /// </summary>
        [DisplayName("U8主機")]
        [Column]
        [JsonProperty]
        public string U8sd001 { get; set; }

        [DisplayName("U8資料庫")]
        [Column]
        [JsonProperty]
        public string U8sd002 { get; set; }

        [DisplayName("U8用戶名")]
        [Column]
        [JsonProperty]
        public string U8sd003 { get; set; }

        [DisplayName("U8密碼")]
        [Column]
        [JsonProperty]
        public string U8sd004 { get; set; }

        [DisplayName("都可主機")]
        [Column]
        [JsonProperty]
        public string U8sd005 { get; set; }

        [DisplayName("都可資料庫")]
        [Column]
        [JsonProperty]
        public string U8sd006 { get; set; }

        [DisplayName("都可用戶名")]
        [Column]
        [JsonProperty]
        public string U8sd007 { get; set; }

        [DisplayName("都可密碼")]
        [Column]
        [JsonProperty]
        public string U8sd008 { get; set; }

        /// <summary>
        /// The key column carries only Column and JsonProperty, with no RequiredField or
        /// MaxStringLength, unlike Cosd710.
        /// </summary>
        [DisplayName("企業別代號")]
        [Column]
        [JsonProperty]
        public string U8sd710 { get; set; }

        /// <summary>
        /// The GUID is the one field in this model that is required, and it is checked at Insert
        /// validation.
        /// </summary>
        [DisplayName("GUID")]
        [RequiredField(ValidateAt.Insert)]
        [Column]
        [JsonProperty]
        public Guid? U8sd800 { get; set; }

        /// <summary>
        /// The audit members map to U8sd996 to U8sd999, and the creator and editor IDs are capped
        /// at 20 characters.
        /// </summary>
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Design, 20)]
        [Column("U8sd996")]
        [JsonProperty]
        public override string CreatorId { get; set; }

        [DisplayName("建立日期")]
        [Column("U8sd997")]
        [JsonProperty]
        public override DateTime? CreateAt { get; set; }

        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Design, 20)]
        [Column("U8sd998")]
        [JsonProperty]
        public override string EditorId { get; set; }

        [DisplayName("上次修改日期")]
        [Column("U8sd999")]
        [JsonProperty]
        public override DateTime? EditAt { get; set; }

        #endregion
    }
}
