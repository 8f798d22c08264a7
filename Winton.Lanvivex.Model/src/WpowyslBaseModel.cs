/*
 * Describes one row of the sales forecast journal (銷售預估序時檔) as an active-record model. Every
 * property is tagged as a mapped column, marked for Newtonsoft JSON serialization and given a
 * display label. Most of the string fields also carry a length limit. The store code Wysl001 is
 * the only field marked required. Quantities and amounts are nullable decimals for actual sales,
 * forecast sales, basis turnover and target turnover. The dates are nullable, so a date that was
 * never set stays null.
 */
using System;

using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The table name, key field and sort field are all given as attribute arguments. Both the key
    /// and the sort order name the store code Wysl001, so renaming that column means updating both
    /// attributes.
    /// </summary>
    [TableName("Wpowysl")]
    [KeyField("Wysl001")]
    [OrderBy("Wysl001")]
    /// <summary>
    /// 銷售預估序時檔
    /// </summary>
    public class WpowyslBaseModel : LanvivexCustActiveRecord
    {

        /// <summary>
        /// 門市stmas001
        /// </summary>
        [DisplayName("門市")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.Create, 6)]
        [RequiredField(ValidateAt.AllPath)]
        public string Wysl001 { get; set; }
        /// <summary>
        /// The order date is nullable, so a record without an order date holds null rather than
        /// DateTime.MinValue.
        /// </summary>
        [DisplayName("訂貨日期")]
        [Column]
        [JsonProperty]
        public DateTime? Wysl002 { get; set; }
        /// <summary>
        /// 品號shbi001
        /// </summary>
        [DisplayName("品號")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.Create, 20)]
        public string Wysl003 { get; set; }
        /// <summary>
        /// 銷售單位
        /// </summary>
        [DisplayName("單位")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.Create, 6)]
        public string Wysl004 { get; set; }
        /// <summary>
        /// 依據起始日期依銷售統計日報表
        /// </summary>
        [DisplayName("依據起始日期")]
        [Column]
        [JsonProperty()]
        public DateTime? Wysl005 { get; set; }
        /// <summary>
        /// 依據截止日期
        /// </summary>
        [DisplayName("依據截止日期")]
        [Column]
        [JsonProperty()]
        public DateTime? Wysl006 { get; set; }
        /// <summary>
        /// This is the count of BOM expansion runs. Because it is a nullable int, null stays
        /// distinct from a count of zero.
        /// </summary>
        [DisplayName("BOM展開執行次數")]
        [Column]
        [JsonProperty()]
        public int? Wysl099 { get; set; }

        /// <summary>
        /// The MFGUID column is a nullable Guid, so a record may carry no value here.
        /// </summary>
        [Column]
        [JsonProperty()]
        [DisplayName("MFGUID")]
        public Guid? Wysl700 { get; set; }

        /// <summary>
        /// The company code's 6-character limit is tagged for the Create validation point only,
        /// like the other string limits in this class, while the required check on Wysl001 is
        /// tagged for all paths.
        /// </summary>
        [DisplayName("企業別代號")]
        [JsonProperty()]
        [Column]
        [MaxStringLength(ValidateAt.Create, 6)]
        public string Wysl710 { get; set; }
        /// <summary>
        /// This GUID column is separate from Wysl700 and Wysl880, which are also nullable Guids, so
        /// each one is set independently.
        /// </summary>
        [DisplayName("GUID")]
        [JsonProperty]
        [Column]
        public Guid? Wysl800 { get; set; }
        /// <summary>
        /// 記住最常用和最後一次選擇的訂貨日碼
        /// </summary>
        [DisplayName("")]
        [JsonProperty()]
        [Column()]
        public Guid? Wysl880 { get; set; }


        /// <summary>
        /// 銷售量
        /// </summary>
        [DisplayName("銷售量")]
        [Column]
        [JsonProperty]
        public decimal? Wysla01iqty { get; set; }
        /// <summary>
        /// 預估銷售量
        /// </summary>
        [DisplayName("預估銷售量")]
        [JsonProperty]
        [Column]
        public decimal? Wysla02iqty { get; set; }
        /// <summary>
        /// 銷售額
        /// </summary>
        [DisplayName("銷售額")]
        [Column]
        [JsonProperty]
        public decimal? Wysla1damnt { get; set; }
        /// <summary>
        /// 單價
        /// </summary>
        [DisplayName("單價")]
        [Column]
        [JsonProperty]
        public decimal? Wysla1dpric { get; set; }
        /// <summary>
        /// 預估銷售額
        /// </summary>
        [DisplayName("預估銷售額")]
        [JsonProperty]
        [Column]
        public decimal? Wysla2damnt { get; set; }
        /// <summary>
        /// 依據營業額api由銷售統計日報表計算而得到的營業額
        /// </summary>
        [DisplayName("依據營業額")]
        [Column]
        [JsonProperty]
        public decimal? Wyslb1damnt { get; set; }
        /// <summary>
        /// 目標營業額
        /// </summary>
        [DisplayName("目標營業額")]
        [JsonProperty]
        [Column]
        public decimal? Wyslb2damnt { get; set; }

    }
}
