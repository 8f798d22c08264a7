namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;


    /// <summary>
    /// Keyed by the GUID Itgd800 and ordered by enterprise, supplier and item. Itgd800 is
    /// declared as a property on this class, since the shared base record cannot hold the key field.
    /// </summary>
    [Winton.Core.MicroOrm.TableNameAttribute("Wbwitgd")]
    [Winton.Core.MicroOrm.KeyFieldAttribute("Itgd800")]
    [Winton.Core.MicroOrm.OrderByAttribute("Itgd710,Itgd001,Itgd002")]
    public class WbwitgdBaseModel : LanvivexCustActiveRecord
    {

		/// <summary>
        /// Get 廠商代號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 10)]
        [Winton.Core.MicroOrm.RequiredFieldAttribute(ValidateAt.Always)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("廠商代號")]
        public string Itgd001 { get; set; }
        /// <summary>
        /// Get 品號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 20)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號")]
        public string Itgd002 { get; set; }
        /// <summary>
        /// Get 品名
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 30)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品名")]
        public string Itgd003 { get; set; }
        /// <summary>
        /// Get 規格
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 30)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("規格")]
        public string Itgd004 { get; set; }
        /// <summary>
        /// Get 單位
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("單位")]
        public string Itgd005 { get; set; }
        /// <summary>
        /// Get 單位名稱
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 10)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("單位名稱")]
        public string Itgd006 { get; set; }
        /// <summary>
        /// Get 含稅單價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("含稅單價")]
        public decimal? Itgd007 { get; set; }
        /// <summary>
        /// Get 類別名稱
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 20)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("類別名稱")]
        public string Itgd008 { get; set; }
        /// <summary>
        /// Get 失效日期
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("失效日期")]
        public DateTime? Itgd009 { get; set; }
        /// <summary>
        /// Get 生效日期
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("生效日期")]
        public DateTime? Itgd010 { get; set; }
        /// <summary>
        /// Get 採購單位
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("採購單位")]
        public string Itgd011 { get; set; }
        /// <summary>
        /// Get 採購單位名稱
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 10)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("採購單位名稱")]
        public string Itgd012 { get; set; }
        /// <summary>
        /// Get 計價單位
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("計價單位")]
        public string Itgd013 { get; set; }
        /// <summary>
        /// Get 計價單位名稱
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 10)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("計價單位名稱")]
        public string Itgd014 { get; set; }
        /// <summary>
        /// Get 計價未稅進價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("計價未稅進價")]
        public decimal? Itgd015 { get; set; }
        /// <summary>
        /// Get 計價含稅進價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("計價含稅進價")]
        public decimal? Itgd016 { get; set; }
        /// <summary>
        /// Get 計價未稅售價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("計價未稅售價")]
        public decimal? Itgd017 { get; set; }
        /// <summary>
        /// Get 計價含稅售價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("計價含稅售價")]
        public decimal? Itgd018 { get; set; }
        /// <summary>
        /// Get 庫存未稅進價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("庫存未稅進價")]
        public decimal? Itgd019 { get; set; }
        /// <summary>
        /// Get 庫存未稅售價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("庫存未稅售價")]
        public decimal? Itgd020 { get; set; }
        /// <summary>
        /// Get 庫存含稅售價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("庫存含稅售價")]
        public decimal? Itgd021 { get; set; }
        /// <summary>
        /// Get 是否採購件
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("是否採購件")]
        public int? Itgd022 { get; set; }
        /// <summary>
        /// Get 類別代號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 1)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("類別代號")]
        public string Itgd023 { get; set; }
        /// <summary>
        /// Get 企業別代號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("企業別代號")]
        public string Itgd710 { get; set; }
        /// <summary>
        /// Get GUID
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("GUID")]
        public Guid? Itgd800 { get; set; }
    }
}
