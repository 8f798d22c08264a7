/*
 * Maps the Wd2itbc table through Wd2itbcBaseModel and its empty subclass Wd2itbcModel, using the
 * same Column, JsonProperty and DisplayName scheme as the other models. Itbc002, Itbc710 and the
 * key Itbc800 carry RequiredField at Insert, while Itbc001 has none. A row with only those three
 * set therefore meets every declared Insert rule.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The key Itbc800 is a Guid outside the OrderBy list Itbc710, Itbc002, Itbc004, which puts
    /// Itbc710 first. Itbc003 has the widest declared Update limit here, at 200.
    /// </summary>
    [OrderBy("Itbc710,Itbc002,Itbc004")]
    [KeyField("Itbc800")]
    [TableName("Wd2itbc")]
    public class Wd2itbcBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 品號
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("品號")]
        public string Itbc001 { get; set; }

        /// <summary>
        /// 條碼
        /// </summary>
        [RequiredField(ValidateAt.Insert)]
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("條碼")]
        public string Itbc002 { get; set; }

        /// <summary>
        /// 備註
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 200)]
        [JsonProperty]
        [Column]
        [DisplayName("備註")]
        public string Itbc003 { get; set; }

        /// <summary>
        /// 單位
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("單位")]
        public string Itbc004 { get; set; }

        /// <summary>
        /// 企業別代號
        /// </summary>
        [RequiredField(ValidateAt.Insert)]
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("企業別代號")]
        public string Itbc710 { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        [RequiredField(ValidateAt.Insert)]
        [JsonProperty]
        [Column]
        [DisplayName("GUID")]
        public Guid? Itbc800 { get; set; }

        /// <summary>
        /// Itbc880 has an empty DisplayName and no rules. The audit columns below keep the names
        /// Itbc996 to Itbc999, rather than the readable property names that Wd2deptBaseModel maps
        /// with explicit Column arguments.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("")]
        public Guid? Itbc880 { get; set; }

        /// <summary>
        /// 建立人員
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("建立人員")]
        public string Itbc996 { get; set; }

        /// <summary>
        /// 建立日期
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("建立日期")]
        public DateTime? Itbc997 { get; set; }

        /// <summary>
        /// 上次修改人員
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("上次修改人員")]
        public string Itbc998 { get; set; }

        /// <summary>
        /// 上次修改日期
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("上次修改日期")]
        public DateTime? Itbc999 { get; set; }
    }

    /// <summary>
    /// Adds no members to Wd2itbcBaseModel.
    /// </summary>
    public class Wd2itbcModel : Wd2itbcBaseModel
    {
    }
}
