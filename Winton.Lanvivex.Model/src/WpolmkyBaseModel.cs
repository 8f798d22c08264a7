/*
 * Holds one Wpolmky row, which pairs a forecast production quantity with a reported one for a
 * store, date and item. It also carries the difference, the difference type and the ratio columns.
 * Display text such as the store name, item name, spec, category and unit is stored in the row
 * beside the codes. Rows sort by store code alone, not by the full key.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Keyed on enterprise, store, date and item, so a store has one row a date and item.
    /// </summary>
    [TableName("Wpolmky")]
    [KeyField("Lmky710,Lmky001,Lmky003,Lmky004")]
    [OrderBy("Lmky001")]
    public class WpolmkyBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// Every MaxStringLength in this class uses ValidateAt.Edit only, so string lengths are
        /// checked when a row is edited but not when it is added.
        /// </summary>
        [DisplayName("企業別代號")]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 6)]
        [JsonProperty]
        public string Lmky710 { get; set; }
        /// <summary>
        /// The store is the only required field, checked on both add and edit, even though the key
        /// has four columns.
        /// </summary>
        [DisplayName("門市")]
        [Column]
        [RequiredField(ValidateAt.Add | ValidateAt.Edit)]
        [MaxStringLength(ValidateAt.Edit, 6)]
        [JsonProperty]
        public string Lmky001 { get; set; }
        [DisplayName("門市名稱")]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 30)]
        [JsonProperty]
        public string Lmky002 { get; set; }
        /// <summary>
        /// The date is typed as a nullable DateTime although it is one of the KeyField columns.
        /// </summary>
        [DisplayName("日期")]
        [Column]
        [JsonProperty]
        public DateTime? Lmky003 { get; set; }
        [DisplayName("品號")]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 20)]
        [JsonProperty]
        public string Lmky004 { get; set; }
        [DisplayName("品名")]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 30)]
        [JsonProperty]
        public string Lmky005 { get; set; }
        [DisplayName("規格")]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 30)]
        [JsonProperty]
        public string Lmky006 { get; set; }
        [DisplayName("類別名稱")]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 20)]
        [JsonProperty]
        public string Lmky007 { get; set; }
        [DisplayName("單位")]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 6)]
        [JsonProperty]
        public string Lmky008 { get; set; }
        [DisplayName("單位名稱")]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 10)]
        [JsonProperty]
        public string Lmky009 { get; set; }
        /// <summary>
        /// Stored as a nullable int with no validation attribute.
        /// </summary>
        [DisplayName("差異別")]
        [Column]
        [JsonProperty]
        public int? Lmky010 { get; set; }
        /// <summary>
        /// Nothing in this class derives the difference quantity or ratio from the forecast and
        /// reported quantities. All four values are stored as given.
        /// </summary>
        [DisplayName("生產預測數量")]
        [Column]
        [JsonProperty]
        public decimal? Lmkya01iqty { get; set; }
        [DisplayName("生產上報數量")]
        [Column]
        [JsonProperty]
        public decimal? Lmkya02iqty { get; set; }
        [DisplayName("差異數量")]
        [Column]
        [JsonProperty]
        public decimal? Lmkya03iqty { get; set; }
        [DisplayName("差異比率")]
        [Column]
        [JsonProperty]
        public decimal? Lmkya01irat { get; set; }
    }
}
