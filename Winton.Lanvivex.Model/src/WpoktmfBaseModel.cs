/*
 * Maps rows of the Wpoktmf table to properties that are serialized through Newtonsoft JSON
 * attributes. The composite key and the sort order both use Ktmf710 followed by Ktmf001. The four
 * audit properties override base-class members and are bound to columns whose names differ from
 * the property names. Length and required checks run on both add and edit.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Ktmf001 is the second key column but has no RequiredField, so only Ktmf710 is checked for
    /// presence on add and edit.
    /// </summary>
    [TableName("Wpoktmf")]
    [KeyField("Ktmf710,Ktmf001")]
    [OrderBy("Ktmf710,Ktmf001")]
    public class WpoktmfBaseModel : LanvivexCustActiveRecord
    {
        #region Columns       
        [DisplayName("品號底稿代號")]
        [Column]
        [JsonProperty]
        public string Ktmf001 { get; set; }

        [DisplayName("啟用")]
        [Column]
        [JsonProperty]
        public string Ktmf006 { get; set; }

        [DisplayName("底稿版本")]
        [Column]
        [JsonProperty]
        public string Ktmf008 { get; set; }


        /// <summary>
        /// This is the only required column, and it is limited to six characters.
        /// </summary>
        [DisplayName("企業別代號")]
        [Column]
        [RequiredField(ValidateAt.Add | ValidateAt.Edit)]
        [MaxStringLength(ValidateAt.Add | ValidateAt.Edit, 6)]
        [JsonProperty]
        public string Ktmf710 { get; set; }


        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public Guid? Ktmf800 { get; set; }

        /// <summary>
        /// Column("Ktmf996") binds the inherited CreatorId to the table's own audit column. The
        /// other audit properties follow the same pattern with Ktmf997 to Ktmf999.
        /// </summary>
        [DisplayName("建立人員")]
        [Column("Ktmf996")]
        [MaxStringLength(ValidateAt.Add | ValidateAt.Edit, 20)]
        [JsonProperty]
        public override string CreatorId { get; set; }

        [DisplayName("建立時間")]
        [Column("Ktmf997")]
        [JsonProperty]
        public override DateTime? CreateAt { get; set; }

        [DisplayName("上次修改人員")]
        [Column("Ktmf998")]
        [MaxStringLength(ValidateAt.Add | ValidateAt.Edit, 20)]
        [JsonProperty]
        public override string EditorId { get; set; }

        [DisplayName("上次修改時間")]
        [Column("Ktmf999")]
        [JsonProperty]
        public override DateTime? EditAt { get; set; }

        #endregion 
    }
}
