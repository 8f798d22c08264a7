/*
 * Record class for table Wbwfdmp with four string columns, each marked for JSON serialization and
 * given a display name and a maximum length checked on save or update. None of the four carries a
 * RequiredField attribute, and unlike the other records in this document it declares no key field,
 * only an order-by column.
 */
namespace Winton.Lanvivex.Model
{
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;


    /// <summary>
    /// The order-by attribute names Fdmp001 only, so rows that share an Fdmp001 value get no
    /// further order from this class.
    /// </summary>
    [Winton.Core.MicroOrm.TableNameAttribute("Wbwfdmp")]
    [Winton.Core.MicroOrm.OrderByAttribute("Fdmp001")]
    public class WbwfdmpBaseModel : LanvivexCustActiveRecord
    {

		/// <summary>
        /// Get 庫表代號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 24)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("庫表代號")]
        public string Fdmp001 { get; set; }
        /// <summary>
        /// Get 欄位代號
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 50)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("欄位代號")]
        public string Fdmp002 { get; set; }
        /// <summary>
        /// Get 欄位值
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 20)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("欄位值")]
        public string Fdmp003 { get; set; }
        /// <summary>
        /// Get 欄位中文
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Winton.Core.MicroOrm.ColumnAttribute]
        [Winton.Core.MicroOrm.MaxStringLengthAttribute(ValidateAt.SaveOrUpdate, 50)]
        [Winton.Core.MicroOrm.DisplayNameAttribute("欄位中文")]
        public string Fdmp004 { get; set; }
    }
}
