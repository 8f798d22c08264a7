/*
 * Maps the Wbwtype table to WbwtypeBaseModel, whose four string properties all carry Update-only
 * length limits and no RequiredField. WbwtypeModel is the subclass that adds nothing.
 */
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Unlike the other models here, no KeyField is declared. The OrderBy list puts Type710 ahead
    /// of Type001 and Type002.
    /// </summary>
    [TableName("Wbwtype")]
    [OrderBy("Type710,Type001,Type002")]
    public class WbwtypeBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 分類方式
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 1)]
        [JsonProperty]
        [Column]
        [DisplayName("分類方式")]
        public string Type001 { get; set; }

        /// <summary>
        /// 類別代號
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 10)]
        [JsonProperty]
        [Column]
        [DisplayName("類別代號")]
        public string Type002 { get; set; }

        /// <summary>
        /// 類別名稱
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("類別名稱")]
        public string Type003 { get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        public string Type710 { get; set; }
    }

    /// <summary>
    /// Empty subclass that inherits every mapping.
    /// </summary>
    public class WbwtypeModel : WbwtypeBaseModel
    {
    }
}
