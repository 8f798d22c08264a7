/*
 * Describes the Wbwtokn table as a record class. Each property is tied to a column through Column,
 * exposed to Json.NET through JsonProperty, and labelled with DisplayName, while the class
 * attributes name the table, the key and the OrderBy columns. WbwtoknBaseModel carries all
 * mappings and WbwtoknModel inherits them unchanged. RequiredField on Tokn001, Tokn002 and Tokn710
 * is flagged for both Insert and Update, but every MaxStringLength is flagged for Update only.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The key is the single column Tokn800, which is not one of the three OrderBy columns. Unlike
    /// them, it carries no RequiredField, so a record with Tokn800 left null raises none of the
    /// declared Insert rules. The audit columns Tokn996 to Tokn999 keep their column names as
    /// property names, with no explicit Column argument.
    /// </summary>
    [OrderBy("Tokn001,Tokn002,Tokn710")]
    [KeyField("Tokn800")]
    [TableName("Wbwtokn")]
    public class WbwtoknBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 門市代號
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [RequiredField(ValidateAt.Insert | ValidateAt.Update)]
        [JsonProperty]
        [Column]
        [DisplayName("門市代號")]
        public string Tokn001 { get; set; }

        /// <summary>
        /// 賬號
        /// </summary>
        [RequiredField(ValidateAt.Insert | ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("賬號")]
        public string Tokn002 { get; set; }

        /// <summary>
        /// 密碼
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 100)]
        [JsonProperty]
        [Column]
        [DisplayName("密碼")]
        public string Tokn003 { get; set; }

        /// <summary>
        /// 可用期限
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("可用期限")]
        public DateTime? Tokn004 { get; set; }

        /// <summary>
        /// 總部代號
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("總部代號")]
        public string Tokn005 { get; set; }

        /// <summary>
        /// 登入設備資訊
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 30)]
        [JsonProperty]
        [Column]
        [DisplayName("登入設備資訊")]
        public string Tokn006 { get; set; }

        /// <summary>
        /// 登入設備IP
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 15)]
        [JsonProperty]
        [Column]
        [DisplayName("登入設備IP")]
        public string Tokn007 { get; set; }

        /// <summary>
        /// 企業別
        /// </summary>
        [RequiredField(ValidateAt.Insert | ValidateAt.Update)]
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("企業別")]
        public string Tokn710 { get; set; }

        /// <summary>
        /// GUID（TOKEN）
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("GUID（TOKEN）")]
        public Guid? Tokn800 { get; set; }

        /// <summary>
        /// Tokn880 has an empty DisplayName and no length or required rule. It is a nullable Guid
        /// like the key Tokn800 but is not named in KeyField.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("")]
        public Guid? Tokn880 { get; set; }

        /// <summary>
        /// 建立人員
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("建立人員")]
        public string Tokn996 { get; set; }

        /// <summary>
        /// 建立日期
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("建立日期")]
        public DateTime? Tokn997 { get; set; }

        /// <summary>
        /// 修改人員
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("修改人員")]
        public string Tokn998 { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("修改日期")]
        public DateTime? Tokn999 { get; set; }
    }

    /// <summary>
    /// Adds no members, so it carries the same table, key and column attributes as
    /// WbwtoknBaseModel.
    /// </summary>
    public class WbwtoknModel : WbwtoknBaseModel
    {
    }
}
