/*
 * Maps the Wkzcosd table, keyed and ordered by enterprise code Cosd710. Each row holds string
 * settings labelled KeyID, U8 URL, app key and secret key, plus GUID and audit columns.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// There is one row per Cosd710 value. Unlike Wkzcosb, the enterprise code is the key here
    /// rather than Cosd001.
    /// </summary>
    [TableName("Wkzcosd")]
    [KeyField("Cosd710")]
    [OrderBy("Cosd710")]
    public class WkzcosdBaseModel : LanvivexCustActiveRecord
    {
        #region Auto-generated properties

        /// <summary>
        /// Cosd001 to Cosd004 share a 50-character limit and have no required flag.
        /// </summary>
        [DisplayName("文典KeyID")]
        [MaxStringLength(ValidateAt.Design, 50)]
        [Column]
        [JsonProperty]
        public string Cosd001 { get; set; }

        [DisplayName("U8網址")]
        [MaxStringLength(ValidateAt.Design, 50)]
        [Column]
        [JsonProperty]
        public string Cosd002 { get; set; }

        [DisplayName("U8AppKey")]
        [MaxStringLength(ValidateAt.Design, 50)]
        [Column]
        [JsonProperty]
        public string Cosd003 { get; set; }

        [DisplayName("U8SecretKey")]
        [MaxStringLength(ValidateAt.Design, 50)]
        [Column]
        [JsonProperty]
        public string Cosd004 { get; set; }

        /// <summary>
        /// The one field in this model marked required, at Design validation. It is capped at 6
        /// characters, the same as Cosb710.
        /// </summary>
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.Design)]
        [MaxStringLength(ValidateAt.Design, 6)]
        [Column]
        [JsonProperty]
        public string Cosd710 { get; set; }

        /// <summary>
        /// The nullable Guid columns Cosd800 and Cosd880 carry no validation attributes.
        /// </summary>
        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public Guid? Cosd800 { get; set; }

        [DisplayName("")]
        [Column]
        [JsonProperty]
        public Guid? Cosd880 { get; set; }

        /// <summary>
        /// The audit members map to Cosd996 to Cosd999, and the creator and editor IDs are capped
        /// at 20 characters.
        /// </summary>
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Design, 20)]
        [Column("Cosd996")]
        [JsonProperty]
        public override string CreatorId { get; set; }

        [DisplayName("建立日期")]
        [Column("Cosd997")]
        [JsonProperty]
        public override DateTime? CreateAt { get; set; }

        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Design, 20)]
        [Column("Cosd998")]
        [JsonProperty]
        public override string EditorId { get; set; }

        [DisplayName("上次修改日期")]
        [Column("Cosd999")]
        [JsonProperty]
        public override DateTime? EditAt { get; set; }

        #endregion
    }
}
