/*
 * Record class for table Wbwitod with seven string columns, three decimal? price columns from
 * Itod007 to Itod009, and the GUID Itod800, each marked for JSON serialization with a display
 * name. Itod800 is the key field and the only property with a RequiredField attribute, checked on
 * save or copy, so a GUID is asked for there while every other column may stay null. String
 * properties carry save-or-update length caps of 6, 10, 20 or 30 characters; the decimals and the
 * GUID have none.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;


    /// <summary>
    /// The order-by list names Itod710 then Itod001, but the key field is Itod800 alone, so records
    /// are identified by their GUID rather than by the sort columns. Neither Itod710 nor Itod001
    /// carries a RequiredField attribute, so the ordering can meet null values in them. Itod002 is
    /// in neither list, and nothing in this class makes an Itod001 and Itod002 pair unique.
    /// </summary>
    [Winton.Core.MicroOrm.TableNameAttribute("Wbwitod")]
    [Winton.Core.MicroOrm.OrderByAttribute("Itod710,Itod001")]
    [Winton.Core.MicroOrm.KeyFieldAttribute("Itod800")]
    public class WbwitodBaseModel : LanvivexCustActiveRecord
    {

		/// <summary>
        /// Get 門市
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("門市")]
        public string Itod001 { get; set; }
        /// <summary>
        /// Get 品號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 20)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品號")]
        public string Itod002 { get; set; }
        /// <summary>
        /// Get 品名
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 30)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("品名")]
        public string Itod003 { get; set; }
        /// <summary>
        /// Get 規格
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 30)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("規格")]
        public string Itod004 { get; set; }
        /// <summary>
        /// Get 單位
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("單位")]
        public string Itod005 { get; set; }
        /// <summary>
        /// Get 單位名稱
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 10)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("單位名稱")]
        public string Itod006 { get; set; }
        /// <summary>
        /// Get 含稅單價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("含稅單價")]
        public decimal? Itod007 { get; set; }
        /// <summary>
        /// Get 含稅零售價
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("含稅零售價")]
        public decimal? Itod008 { get; set; }
        /// <summary>
        /// Get 單價一
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.DisplayNameAttribute("單價一")]
        public decimal? Itod009 { get; set; }
        /// <summary>
        /// Get 企業別代號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 6)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("企業別代號")]
        public string Itod710 { get; set; }
        /// <summary>
        /// Get GUID
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.RequiredFieldAttribute(ValidateAt.SaveOrCopy)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("GUID")]
        public Guid? Itod800 { get; set; }
    }
}
