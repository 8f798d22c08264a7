/*
 * Maps each row of the Wbwitpm table, a link between a vendor and an item, onto WbwitpmBaseModel.
 * The row carries item name, spec, purchase and pricing units, tax-inclusive and tax-exclusive
 * prices, over-receipt settings, store and item category. The attributes drive persistence and
 * checks: Column and JsonProperty expose each property to the ORM and to JSON, MaxStringLength
 * limits string lengths on save, and RequiredField makes the vendor code Itpm001 mandatory on
 * create. Rows are identified by the GUID in Itpm800 and sorted by vendor and then item.
 * WbwitpmModel only inherits these members.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// WBW廠商關聯品號基本資料
    /// </summary>
    [KeyField("Itpm800")]
    [OrderBy("Itpm001,Itpm002")]
    [TableName("Wbwitpm")]
    public class WbwitpmBaseModel : LanvivexCustActiveRecord
    {
        #region 表欄位
        /// <summary>
        /// 廠商代號
        /// </summary>
        [DisplayName("廠商代號")]
        [MaxStringLength(ValidateAt.Save, 10)]
        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Create)]
        public String Itpm001 { get; set; }





        /// <summary>
        /// 品號
        /// </summary>
        [DisplayName("品號")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public String Itpm002 { get; set; }





        /// <summary>
        /// 品名
        /// </summary>
        [DisplayName("品名")]
        [MaxStringLength(ValidateAt.Save, 30)]
        [Column]
        [JsonProperty]
        public String Itpm003 { get; set; }





        /// <summary>
        /// 規格
        /// </summary>
        [DisplayName("規格")]
        [MaxStringLength(ValidateAt.Save, 30)]
        [Column]
        [JsonProperty]
        public String Itpm004 { get; set; }





        /// <summary>
        /// 採購單位
        /// </summary>
        [DisplayName("採購單位")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [Column]
        [JsonProperty]
        public String Itpm005 { get; set; }





        /// <summary>
        /// 採購單位名稱
        /// </summary>
        [DisplayName("採購單位名稱")]
        [MaxStringLength(ValidateAt.Save, 10)]
        [Column]
        [JsonProperty]
        public String Itpm006 { get; set; }





        /// <summary>
        /// 含稅單價/計價單價
        /// </summary>
        [DisplayName("含稅單價/計價單價")]
        [Column]
        [JsonProperty]
        public Nullable<decimal> Itpm007 { get; set; }





        /// <summary>
        /// 超收管理
        /// </summary>
        [DisplayName("超收管理")]
        [Column]
        [JsonProperty]
        public Nullable<bool> Itpm008 { get; set; }





        /// <summary>
        /// 超收比率
        /// </summary>
        [DisplayName("超收比率")]
        [Column]
        [JsonProperty]
        public Nullable<decimal> Itpm009 { get; set; }





        /// <summary>
        /// 計價單位
        /// </summary>
        [DisplayName("計價單位")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [Column]
        [JsonProperty]
        public String Itpm010 { get; set; }





        /// <summary>
        /// 計價單位名稱
        /// </summary>
        [DisplayName("計價單位名稱")]
        [MaxStringLength(ValidateAt.Save, 10)]
        [Column]
        [JsonProperty]
        public String Itpm011 { get; set; }





        /// <summary>
        /// 門市
        /// </summary>
        [DisplayName("門市")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [Column]
        [JsonProperty]
        public String Itpm012 { get; set; }





        /// <summary>
        /// 不含稅單價/計價單價
        /// </summary>
        [DisplayName("不含稅單價/計價單價")]
        [Column]
        [JsonProperty]
        public Nullable<decimal> Itpm013 { get; set; }





        /// <summary>
        /// 品號類別
        /// </summary>
        [DisplayName("品號類別")]
        [MaxStringLength(ValidateAt.Save, 10)]
        [Column]
        [JsonProperty]
        public String Itpm014 { get; set; }





        /// <summary>
        /// 品號類別名稱
        /// </summary>
        [DisplayName("品號類別名稱")]
        [MaxStringLength(ValidateAt.Save, 20)]
        [Column]
        [JsonProperty]
        public String Itpm015 { get; set; }





        /// <summary>
        /// Nullable date column that, unlike its neighbours, has an empty DisplayName and no
        /// summary. No length or required check applies, so null is accepted at create and on save.
        /// </summary>
        [DisplayName("")]
        [Column]
        [JsonProperty]
        public DateTime? Itpm016 { get; set; }





        /// <summary>
        /// Second nullable date column, set up exactly like Itpm016: empty DisplayName and no
        /// validation attribute, so it may stay null.
        /// </summary>
        [DisplayName("")]
        [Column]
        [JsonProperty]
        public DateTime? Itpm017 { get; set; }





        /// <summary>
        /// 企業別代號
        /// </summary>
        [DisplayName("企業別代號")]
        [MaxStringLength(ValidateAt.Save, 6)]
        [Column]
        [JsonProperty]
        public String Itpm710 { get; set; }
        /// <summary>
        /// GUID
        /// </summary>
        [DisplayName("GUID")]
        [Column]
        [JsonProperty]
        public Guid? Itpm800 { get; set; }
        #endregion

    }
}
