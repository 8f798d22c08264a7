/*
 * Maps the Wbwcusd table, whose rows are keyed by three string columns together: Cusd710, Cusd001
 * and Cusd002. Only Cusd001 is marked RequiredField, and every property has a save-time length
 * cap.
 */
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    [TableName("Wbwcusd")]
    [KeyField("Cusd710,Cusd001,Cusd002")]
    [OrderBy("Cusd710,Cusd002,Cusd001")]
    public class WbwcusdBaseModel : LanvivexCustActiveRecord
    {
        [RequiredField(ValidateAt.All)]
        [MaxStringLength(ValidateAt.Save, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("門市代號")]
        public string Cusd001 { get; set; }

        [MaxStringLength(ValidateAt.Save, 10)]
        [JsonProperty]
        [Column]
        [DisplayName("客戶代號")]
        public string Cusd002 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("客戶簡稱")]
        public string Cusd003 { get; set; }

        [MaxStringLength(ValidateAt.Save, 60)]
        [JsonProperty]
        [Column]
        [DisplayName("客戶全名")]
        public string Cusd004 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("電話")]
        public string Cusd005 { get; set; }

        [MaxStringLength(ValidateAt.Save, 240)]
        [JsonProperty]
        [Column]
        [DisplayName("送貨地址")]
        public string Cusd006 { get; set; }

        [MaxStringLength(ValidateAt.Save, 8)]
        [JsonProperty]
        [Column]
        [DisplayName("統一編號")]
        public string Cusd007 { get; set; }

        [MaxStringLength(ValidateAt.Save, 240)]
        [JsonProperty]
        [Column]
        [DisplayName("發票地址")]
        public string Cusd008 { get; set; }

        /// <summary>
        /// Listed last in the class, but it leads both the key and the sort order. It has the same
        /// label and 6-character cap as the Wbs01 key Bs01001.
        /// </summary>
        [MaxStringLength(ValidateAt.Save, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        public string Cusd710 { get; set; }
    }
}
