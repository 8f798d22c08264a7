using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Maps the daily item-movement table: one row per store and item for a day, with a count for
    /// each kind of movement. The key is company code, store, date and item, so each row is
    /// identified on its own for update or delete. Only the store and company code are
    /// required, and only on update. Every count and the date are nullable, so a missing value
    /// stays distinct from zero. Text lengths are checked on every validation.
    /// </summary>
    [TableName("Wpobwid")]
    [KeyField("Bwid710,Bwid001,Bwid003,Bwid004")]
    [OrderBy("Bwid001")]
    public class WpobwidBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 門市
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("門市")]
        [RequiredField(ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwid001{ get; set; }

        /// <summary>
        /// 門市名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("門市名稱")]
        [MaxStringLength(ValidateAt.Common, 30)]
        public string Bwid002{ get; set; }

        /// <summary>
        /// 日期
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("日期")]
        public DateTime? Bwid003{ get; set; }

        /// <summary>
        /// 品號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("品號")]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string Bwid004{ get; set; }

        /// <summary>
        /// 品名
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("品名")]
        [MaxStringLength(ValidateAt.Common, 30)]
        public string Bwid005{ get; set; }

        /// <summary>
        /// 規格
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("規格")]
        [MaxStringLength(ValidateAt.Common, 30)]
        public string Bwid006{ get; set; }

        /// <summary>
        /// 類別名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("類別名稱")]
        [MaxStringLength(ValidateAt.Common, 20)]
        public string Bwid007{ get; set; }

        /// <summary>
        /// 庫別
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("庫別")]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwid008{ get; set; }

        /// <summary>
        /// 單位
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("單位")]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwid009{ get; set; }

        /// <summary>
        /// 單位名稱
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("單位名稱")]
        [MaxStringLength(ValidateAt.Common, 10)]
        public string Bwid010{ get; set; }

        /// <summary>
        /// 總入庫數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("總入庫數量")]
        public decimal? Bwid011{ get; set; }

        /// <summary>
        /// 總出庫數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("總出庫數量")]
        public decimal? Bwid012{ get; set; }

        /// <summary>
        /// 報廢數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("報廢數量")]
        public decimal? Bwid013{ get; set; }

        /// <summary>
        /// 銷貨數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("銷貨數量")]
        public decimal? Bwid014{ get; set; }

        /// <summary>
        /// 銷貨退回數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("銷貨退回數量")]
        public decimal? Bwid015{ get; set; }

        /// <summary>
        /// 進貨數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("進貨數量")]
        public decimal? Bwid016{ get; set; }

        /// <summary>
        /// 進貨退回數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("進貨退回數量")]
        public decimal? Bwid017{ get; set; }

        /// <summary>
        /// 配送數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("配送數量")]
        public decimal? Bwid018{ get; set; }

        /// <summary>
        /// 撥入數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("撥入數量")]
        public decimal? Bwid019{ get; set; }

        /// <summary>
        /// 撥出數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("撥出數量")]
        public decimal? Bwid020{ get; set; }

        /// <summary>
        /// 盤盈虧數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("盤盈虧數量")]
        public decimal? Bwid021{ get; set; }

        /// <summary>
        /// 生產上報數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("生產上報數量")]
        public decimal? Bwid022{ get; set; }

        /// <summary>
        /// 試吃數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("試吃數量")]
        public decimal? Bwid023{ get; set; }

        /// <summary>
        /// 前日末盤數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("前日末盤數量")]
        public decimal? Bwid024{ get; set; }

        /// <summary>
        /// 本日末盤數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("本日末盤數量")]
        public decimal? Bwid025{ get; set; }

        /// <summary>
        /// 耗用數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("耗用數量")]
        public decimal? Bwid026{ get; set; }

        /// <summary>
        /// 生產數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("生產數量")]
        public decimal? Bwid027{ get; set; }

        /// <summary>
        /// 退回數量
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("退回數量")]
        public decimal? Bwid028{ get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>		
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        [RequiredField(ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Common, 6)]
        public string Bwid710{ get; set; }

    }
}
