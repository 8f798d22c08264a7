/*
 * Record class for table Wbwitem with seventeen properties: twelve strings, one Guid?, three bool?
 * flags and one decimal? price, each marked for JSON serialization and given a display name.
 * Item001 is both the order-by column and the key field, and it is the only property with a
 * RequiredField attribute, checked on save or copy. String lengths are capped on save or update,
 * from 1 character for Item019 to 30 for Item002 and Item003, while Item004 has no length
 * attribute. No property here has an initializer, and the bool? flags Item013, Item016 and Item076
 * can be true, false or null, so readers must treat null apart from false.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;


    /// <summary>
    /// The key is the single column Item001, unlike the three-column key of Wbwdhtx and the GUID
    /// keys of Wbwitgd and Wbwitod. Item800 is a plain nullable column here with no RequiredField
    /// attribute, so nothing in this class demands a GUID before saving. Item710 likewise has only
    /// a 6-character cap and no required rule, whereas Dhtx710 on Wbwdhtx is required always.
    /// Because ordering and key use the same column, rows are listed in key order, and Itemb2dpric,
    /// being decimal?, stays null rather than zero when no price is set.
    /// </summary>
    [Winton.Core.MicroOrm.TableNameAttribute("Wbwitem")]
    [Winton.Core.MicroOrm.OrderByAttribute("Item001")]
    [Winton.Core.MicroOrm.KeyFieldAttribute("Item001")]
    public class WbwitemBaseModel : LanvivexCustActiveRecord
    {

		/// <summary>
        /// Get 品號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 20)]
        [Winton.Core.MicroOrm.RequiredFieldAttribute(ValidateAt.SaveOrCopy)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號")]
        public string Item001 { get; set; }
        /// <summary>
        /// Get GUID
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("GUID")]
        public Guid? Item800 { get; set; }
        /// <summary>
        /// Get 品名
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 30)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品名")]
        public string Item002 { get; set; }
        /// <summary>
        /// Get 規格
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 30)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("規格")]
        public string Item003 { get; set; }
        /// <summary>
        /// Get 品號描述
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號描述")]
        public string Item004 { get; set; }
        /// <summary>
        /// Get 庫存單位
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("庫存單位")]
        public string Item005 { get; set; }
        /// <summary>
        /// Get 品號類別一
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 10)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號類別一")]
        public string Item006 { get; set; }
        /// <summary>
        /// Get 品號類別二
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 10)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號類別二")]
        public string Item007 { get; set; }
        /// <summary>
        /// Get 品號類別三
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 10)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號類別三")]
        public string Item008 { get; set; }
        /// <summary>
        /// Get 品號類別四
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 10)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號類別四")]
        public string Item009 { get; set; }
        /// <summary>
        /// Get 品號條碼
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 20)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號條碼")]
        public string Item010 { get; set; }
        /// <summary>
        /// Get 庫存管理否
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("庫存管理否")]
        public bool? Item013 { get; set; }
        /// <summary>
        /// Get 批號管理
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("批號管理")]
        public bool? Item016 { get; set; }
        /// <summary>
        /// Get 品號屬性
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 1)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號屬性")]
        public string Item019 { get; set; }
        /// <summary>
        /// Get 超收管理
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("超收管理")]
        public bool? Item076 { get; set; }
        /// <summary>
        /// Get 含稅售價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("含稅售價")]
        public decimal? Itemb2dpric { get; set; }
        /// <summary>
        /// Get 企業別代號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("企業別代號")]
        public string Item710 { get; set; }
    }
}
