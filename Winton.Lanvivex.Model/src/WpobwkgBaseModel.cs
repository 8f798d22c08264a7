/*
 * Maps a per-store, per-day item loss table: store, date and item with their descriptive text, an
 * integer loss type, and five quantities for standard use, actual use, loss, scrapped amount and
 * total loss. The quantities are stored as they are set; nothing in this class derives the total
 * from the other four. No property is marked required, so validation only checks text lengths, and
 * a row with every field null passes. Every numeric and date field is nullable, so an unset
 * quantity stays distinct from zero.
 */
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Rows are sorted by item number alone, so rows of different stores and days for one item come
    /// out next to each other. Unlike the stock and movement models, this class declares no key
    /// columns, and the company code Bwkg710 is neither required nor part of the ordering, so the
    /// ordering by itself does not group rows by company.
    /// </summary>
    [TableName("Wpobwkg")]
    [OrderBy("Bwkg004")]
    public class WpobwkgBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 門市
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("門市")]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwkg001{ get; set; }

        /// <summary>
        /// 門市名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("門市名稱")]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string Bwkg002{ get; set; }

        /// <summary>
        /// 日期
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("日期")]
        public System.DateTime? Bwkg003{ get; set; }

        /// <summary>
        /// 品號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("品號")]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string Bwkg004{ get; set; }

        /// <summary>
        /// 品名
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("品名")]
        [MaxStringLength(ValidateAt.Common, 30)]
        public string Bwkg005{ get; set; }

        /// <summary>
        /// 規格
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("規格")]
        [MaxStringLength(ValidateAt.Common, 30)]
        public string Bwkg006{ get; set; }

        /// <summary>
        /// 類別名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("類別名稱")]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string Bwkg007{ get; set; }

        /// <summary>
        /// 單位
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("單位")]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwkg008{ get; set; }

        /// <summary>
        /// 單位名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("單位名稱")]
        [MaxStringLength(ValidateAt.Common, 10)]
        public string Bwkg009{ get; set; }

        /// <summary>
        /// 損耗別
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("損耗別")]
        public int? Bwkg010{ get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwkg710{ get; set; }

        /// <summary>
        /// 標準耗用
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("標準耗用")]
        public decimal? Bwkga01iqty{ get; set; }

        /// <summary>
        /// 實際耗用
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("實際耗用")]
        public decimal? Bwkga02iqty{ get; set; }

        /// <summary>
        /// 損耗數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("損耗數量")]
        public decimal? Bwkga03iqty{ get; set; }

        /// <summary>
        /// 報廢數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("報廢數量")]
        public decimal? Bwkga04iqty{ get; set; }

        /// <summary>
        /// 損耗總量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("損耗總量")]
        public decimal? Bwkga05iqty{ get; set; }

    }
}
