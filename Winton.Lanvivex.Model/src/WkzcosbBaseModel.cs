/*
 * Maps the Wkzcosb table, with one row per Cosb001 value. Each row holds a host, a database, a
 * user name and a password (Cosb002 to Cosb005) next to an enterprise code, GUID columns and audit
 * columns. All of them are exposed to the ORM attributes and to JSON.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Cosb001 alone is both the key and the sort order, so Cosb710 is an ordinary column in this
    /// table.
    /// </summary>
    [TableName("Wkzcosb")]
    [KeyField("Cosb001")]
    [OrderBy("Cosb001")]
    public class WkzcosbBaseModel : LanvivexCustActiveRecord
    {
        #region Auto-generated properties

        /// <summary>
        /// Key column, required at Design validation and capped at 6 characters.
        /// </summary>
        [DisplayName("文典企業別")]
        [RequiredField(ValidateAt.Design)]
        [MaxStringLength(ValidateAt.Design, 6)]
        [Column]
        [JsonProperty]
        public string Cosb001 { get; set; }

        /// <summary>
        /// The four connection fields share a 30-character limit, and none of them carries a
        /// required flag.
        /// </summary>
        [DisplayName("主機")]
        [MaxStringLength(ValidateAt.Design, 30)]
        [Column]
        [JsonProperty]
        public string Cosb002 { get; set; }

        [DisplayName("資料庫")]
        [MaxStringLength(ValidateAt.Design, 30)]
        [Column]
        [JsonProperty]
        public string Cosb003 { get; set; }

        [DisplayName("用戶名")]
        [MaxStringLength(ValidateAt.Design, 30)]
        [Column]
        [JsonProperty]
        public string Cosb004 { get; set; }

        [DisplayName("密碼")]
        [MaxStringLength(ValidateAt.Design, 30)]
        [Column]
        [JsonProperty]
        public string Cosb005 { get; set; }

        /// <summary>
        /// Cosb700, Cosb800 and Cosb880 are nullable Guid columns with no validation attributes.
        /// </summary>
        [DisplayName("MFGUID")]
        [Column]
        [JsonProperty]
        public Guid? Cosb700 { get; set; }

        [DisplayName("企業別代號")]
        [MaxStringLength(ValidateAt.Design, 6)]
        [Column]
        [JsonProperty]
        public string Cosb710 { get; set; }

        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public Guid? Cosb800 { get; set; }

        [DisplayName("")]
        [Column]
        [JsonProperty]
        public Guid? Cosb880 { get; set; }

        /// <summary>
        /// The audit members of the base record map to Cosb996 to Cosb999, following the same
        /// pattern as the other tables in this model set.
        /// </summary>
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Design, 20)]
        [Column("Cosb996")]
        [JsonProperty]
        public override string CreatorId { get; set; }

        [DisplayName("建立日期")]
        [Column("Cosb997")]
        [JsonProperty]
        public override DateTime? CreateAt { get; set; }

        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Design, 20)]
        [Column("Cosb998")]
        [JsonProperty]
        public override string EditorId { get; set; }

        [DisplayName("上次修改日期")]
        [Column("Cosb999")]
        [JsonProperty]
        public override DateTime? EditAt { get; set; }

        #endregion
    }
}
