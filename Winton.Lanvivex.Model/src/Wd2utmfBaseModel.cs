/*
 * Maps table Wd2utmf, a unit record according to its labels, keyed and ordered by company Utmf710
 * then unit code Utmf001. Unlike the other models, its key and name limits are tagged
 * ValidateAt.Edit and its required marks ValidateAt.Add, while the four audit overrides bound to
 * Utmf996–Utmf999 keep ValidateAt.Save.
 */
namespace Winton.Lanvivex.Model
{
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    [KeyField("Utmf710,Utmf001")]
    [OrderBy("Utmf710,Utmf001")]
    [TableName("Wd2utmf")]
    public class Wd2utmfBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// Unit code: required at the Add stage and limited to 6 characters at the Edit stage, so
        /// the two checks are tied to different moments.
        /// </summary>
        [DisplayName("單位代號")]
        [MaxStringLength(ValidateAt.Edit, 6)]
        [RequiredField(ValidateAt.Add)]
        [Column]
        [JsonProperty]
        public string Utmf001 { get; set; }

        [DisplayName("單位名稱")]
        [MaxStringLength(ValidateAt.Edit, 10)]
        [Column]
        [JsonProperty]
        public string Utmf002 { get; set; }

        [DisplayName("企業別")]
        [MaxStringLength(ValidateAt.Edit, 6)]
        [RequiredField(ValidateAt.Add)]
        [Column]
        [JsonProperty]
        public string Utmf710 { get; set; }

        [DisplayName("唯一識別碼")]
        [Column]
        [JsonProperty]
        public System.Guid? Utmf800 { get; set; }

        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column("Utmf996")]
        [JsonProperty]
        public override string CreatorId { get; set; }

        [DisplayName("建立時間")]
        [Column("Utmf997")]
        [JsonProperty]
        public override System.DateTime? CreateAt { get; set; }

        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column("Utmf998")]
        [JsonProperty]
        public override string EditorId { get; set; }

        [DisplayName("上次修改時間")]
        [Column("Utmf999")]
        [JsonProperty]
        public override System.DateTime? EditAt { get; set; }
    }
}
