/*
 * Maps the Wkzaqxs table to a record whose rows are keyed and ordered by enterprise code Aqxs710,
 * then by safety coefficient Aqxs001. Every column is also marked JsonProperty, so Newtonsoft JSON
 * includes it.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Wkzaqxs 資料表對應的 Model
    /// </summary>
    [TableName("Wkzaqxs")]
    [KeyField("Aqxs710,Aqxs001")]
    [OrderBy("Aqxs710,Aqxs001")]
    public class WkzaqxsBaseModel : LanvivexCustActiveRecord
    {
        #region Auto-generated properties

        /// <summary>
        /// Second half of the composite key. It is a nullable decimal, yet it is marked required at
        /// Design validation.
        /// </summary>
        [DisplayName("安全係數")]
        [RequiredField(ValidateAt.Design)]
        [Column]
        [JsonProperty]
        public decimal? Aqxs001 { get; set; }

        /// <summary>
        /// First key column. It is limited to 12 characters and required only at Insert validation.
        /// </summary>
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.Insert)]
        [MaxStringLength(ValidateAt.Design, 12)]
        [Column]
        [JsonProperty]
        public string Aqxs710 { get; set; }

        [DisplayName("GUID")]
        [RequiredField(ValidateAt.Insert)]
        [Column]
        [JsonProperty]
        public Guid? Aqxs800 { get; set; }

        /// <summary>
        /// The four audit properties override members of the base record and map them, through the
        /// Column argument, to this table's own columns Aqxs996 to Aqxs999.
        /// </summary>
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Design, 20)]
        [Column("Aqxs996")]
        [JsonProperty]
        public override string CreatorId { get; set; }

        [DisplayName("建立日期")]
        [Column("Aqxs997")]
        [JsonProperty]
        public override DateTime? CreateAt { get; set; }

        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Design, 20)]
        [Column("Aqxs998")]
        [JsonProperty]
        public override string EditorId { get; set; }

        [DisplayName("上次修改日期")]
        [Column("Aqxs999")]
        [JsonProperty]
        public override DateTime? EditAt { get; set; }

        #endregion
    }
}
