/*
 * Maps Wporqmd rows, each recording a store's order of one item on a date. A row holds the ordered
 * quantity, price and amount, the delivered quantity, amount and date, and the undelivered
 * quantity. It also holds a supplementary-order flag, the quantity already turned into a
 * supplement, an allocation date, the return quantity and the document status. Every validation
 * attribute here applies at edit only, and no property is marked required. Attribute order varies
 * from property to property, which has no effect.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// No KeyField is declared here, unlike the other base models. The sort order uses the item
    /// name Rqmd005 after enterprise and store, not the item number Rqmd004.
    /// </summary>
    [TableName("Wporqmd")]
    [OrderBy("Rqmd710,Rqmd001,Rqmd005")]
    public class WporqmdBaseModel : LanvivexCustActiveRecord
    {
        [DisplayName("企業別代號")]
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Edit, 6)]
        public string Rqmd710 { get; set; }
  
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Edit, 6)]
        [DisplayName("門市")]
        public string Rqmd001 { get; set; }
  
        [DisplayName("門市名稱")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 30)]
        public string Rqmd002 { get; set; }
  
        [DisplayName("日期")]
        [JsonProperty]
        [Column]
        public DateTime? Rqmd003 { get; set; }
  
        [JsonProperty]
        [Column]
        [DisplayName("品號")]
        [MaxStringLength(ValidateAt.Edit, 20)]
        public string Rqmd004 { get; set; }
  
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Edit, 30)]
        [DisplayName("品名")]
        public string Rqmd005 { get; set; }
  
        [MaxStringLength(ValidateAt.Edit, 30)]
        [Column]
        [DisplayName("規格")]
        [JsonProperty]
        public string Rqmd006 { get; set; }
  
        [DisplayName("類別名稱")]
        [Column]
        [MaxStringLength(ValidateAt.Edit, 20)]
        [JsonProperty]
        public string Rqmd007 { get; set; }
  
        /// <summary>
        /// Rqmd008 and Rqmd009 carry no DisplayName, unlike the columns around them.
        /// </summary>
        [Column]
        [JsonProperty]
        [MaxStringLength(ValidateAt.Edit, 6)]
        public string Rqmd008 { get; set; }
  
        [MaxStringLength(ValidateAt.Edit, 6)]
        [Column]
        [JsonProperty]
        public string Rqmd009 { get; set; }
  
        /// <summary>
        /// This unit column allows ten characters, while the two code columns above allow six.
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 10)]
        [Column]
        [DisplayName("單位")]
        [JsonProperty]
        public string Rqmd010 { get; set; }
  
        /// <summary>
        /// Currency validation is applied to quantities as well as to the price and amount columns.
        /// </summary>
        [Currency(ValidateAt.Edit)]
        [Column]
        [DisplayName("叫貨數量")]
        [JsonProperty]
        public decimal? Rqmd011 { get; set; }
  
        [DisplayName("叫貨單價")]
        [Column]
        [JsonProperty]
        [Currency(ValidateAt.Edit)]
        public decimal? Rqmd012 { get; set; }
  
        [Currency(ValidateAt.Edit)]
        [JsonProperty]
        [DisplayName("叫貨金額")]
        [Column]
        public decimal? Rqmd013 { get; set; }
  
        /// <summary>
        /// Delivered, undelivered and converted quantities are separate stored columns. Nothing
        /// here computes the undelivered quantity from the ordered and delivered quantities.
        /// </summary>
        [DisplayName("已配送數量")]
        [Column]
        [JsonProperty]
        [Currency(ValidateAt.Edit)]
        public decimal? Rqmd014 { get; set; }
  
        [JsonProperty]
        [Column]
        [DisplayName("已配送金額")]
        [Currency(ValidateAt.Edit)]
        public decimal? Rqmd015 { get; set; }
  
        [DisplayName("配送日期")]
        [Column]
        [JsonProperty]
        public DateTime? Rqmd016 { get; set; }
  
        [Column]
        [DisplayName("未配送數量")]
        [Currency(ValidateAt.Edit)]
        [JsonProperty]
        public decimal? Rqmd017 { get; set; }
  
        /// <summary>
        /// As a nullable bool, this flag has three states: true, false or unset.
        /// </summary>
        [Column]
        [DisplayName("補配叫貨")]
        [JsonProperty]
        public bool? Rqmd018 { get; set; }
  
        [Column]
        [JsonProperty]
        [Currency(ValidateAt.Edit)]
        [DisplayName("已轉補配數量")]
        public decimal? Rqmd019 { get; set; }
  
        [JsonProperty]
        [DisplayName("調配日期")]
        [Column]
        public DateTime? Rqmd020 { get; set; }
  
        [Column]
        [JsonProperty]
        [Currency(ValidateAt.Edit)]
        [DisplayName("退貨量")]
        public decimal? Rqmd021 { get; set; }
  

        /// <summary>
        /// The document status is a nullable int with no range check.
        /// </summary>
        [DisplayName("單據狀態")]
        [Column]
        [JsonProperty]
        public int? Rqmd900 { get; set; }
    }
}
