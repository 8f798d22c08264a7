/*
 * Maps the Wpokad2 table to a micro-ORM record through attributes. TableName names the table, and
 * each Column property is a mapped field. Because JsonProperty is given no name, Json.NET also
 * serializes each of these properties under its own property name. Validation attributes state
 * which fields are required and how long strings may be, and tie each check to insert or update.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The key combines Kad2710 and Kad2002 in that order, and OrderBy repeats the same pair.
    /// Kad2001 is nullable, yet it is marked RequiredField with the Insert and Update flags joined
    /// by a bitwise or. Every MaxStringLength limit, whether 6 or 20, is flagged for Update alone.
    /// </summary>
    [TableName("Wpokad2")]
    [KeyField("Kad2710,Kad2002")]
    [OrderBy("Kad2710,Kad2002")]
    public class Wpokad2BaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 序號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("序號")]
        [RequiredField(ValidateAt.Insert | ValidateAt.Update)]
        public int? Kad2001 { get; set; }
        /// <summary>
        /// 庫別代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("庫別代號")]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Kad2002 { get; set; }
        /// <summary>
        /// 所屬部門
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("所屬部門")]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Kad2003 { get; set; }
        /// <summary>
        /// MFGUID（KAMF800）
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("MFGUID（KAMF800）")]
        public Guid? Kad2700 { get; set; }
        /// <summary>
        /// 企業別代號
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("企業別代號")]
        [MaxStringLength(ValidateAt.Update, 6)]
        public string Kad2710 { get; set; }
        /// <summary>
        /// GUID
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("GUID")]
        public Guid? Kad2800 { get; set; }
        /// <summary>
        /// Kad2880 has an empty display name and no summary, unlike the other mapped columns.
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("")]
        public Guid? Kad2880 { get; set; }
        /// <summary>
        /// 建立人員
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("建立人員")]
        [MaxStringLength(ValidateAt.Update, 20)]
        public string Kad2996 { get; set; }
        /// <summary>
        /// 建立日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("建立日期")]
        public DateTime? Kad2997 { get; set; }
        /// <summary>
        /// 上次修改人員
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("上次修改人員")]
        [MaxStringLength(ValidateAt.Update, 20)]
        public string Kad2998 { get; set; }
        /// <summary>
        /// 上次修改日期
        /// </summary>
        [Column]
        [JsonProperty]
        [DisplayName("上次修改日期")]
        public DateTime? Kad2999 { get; set; }
    }
}
