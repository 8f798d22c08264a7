/*
 * Maps the per-store item stock table: one row per company, store and item, with stock quantity,
 * stock amount and an expiry date next to descriptive text such as item name, spec, category, unit
 * and warehouse. Each property is marked both as a JSON property and as a mapped column, so the
 * same properties carry a row to and from the table and in JSON. Company code, store and item are
 * required only on update. Every text property has a length limit checked at ValidateAt.Common.
 * The quantity, amount and date are nullable, so a missing value stays distinct from zero.
 */
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The key of company code, store and item holds no date, so one store and item pair names one
    /// row, while the daily movement table adds a date to its key. Rows are listed in the same
    /// order as the key. The three key columns are exactly the ones marked required on update, so
    /// an update cannot pass validation without its full key.
    /// </summary>
    [TableName("Wpobwit")]
    [KeyField("Bwit710,Bwit001,Bwit003")]
    [OrderBy("Bwit710,Bwit001,Bwit003")]
    public class WpobwitBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 門市
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("門市")]
        [RequiredField(ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwit001{ get; set; }

        /// <summary>
        /// 門市名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("門市名稱")]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string Bwit002{ get; set; }

        /// <summary>
        /// 品號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("品號")]
        [RequiredField(ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string Bwit003{ get; set; }

        /// <summary>
        /// 品名
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("品名")]
        [MaxStringLength(ValidateAt.Common, 30)]
        public string Bwit004{ get; set; }

        /// <summary>
        /// 規格
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("規格")]
        [MaxStringLength(ValidateAt.Common, 30)]
        public string Bwit005{ get; set; }

        /// <summary>
        /// 類別名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("類別名稱")]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string Bwit006{ get; set; }

        /// <summary>
        /// 單位
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("單位")]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwit007{ get; set; }

        /// <summary>
        /// 單位名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("單位名稱")]
        [MaxStringLength(ValidateAt.Common, 10)]
        public string Bwit008{ get; set; }

        /// <summary>
        /// 庫別
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("庫別")]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwit009{ get; set; }

        /// <summary>
        /// 庫存數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("庫存數量")]
        public decimal? Bwit010{ get; set; }

        /// <summary>
        /// 庫存金額
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("庫存金額")]
        public decimal? Bwit011{ get; set; }

        /// <summary>
        /// 失效日期
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("失效日期")]
        public System.DateTime? Bwit025{ get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwit710{ get; set; }

    }
}
