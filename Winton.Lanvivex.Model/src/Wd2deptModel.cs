/*
 * Maps the Wd2dept table through Wd2deptBaseModel, with Wd2deptModel as an unchanged subclass.
 * Most properties are named after their columns and give Column no argument. The four audit
 * properties, CreatorId, CreateAt, EditorId and EditAt, instead use readable names and pass the
 * column name Dept996 to Dept999 to Column explicitly. Renaming one of those four therefore leaves
 * the column string in its attribute untouched.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The key is composite: KeyField lists Dept710 and Dept001 in one comma-separated string, the
    /// same pair and sequence as OrderBy, and both carry RequiredField at Insert. Dept800 is a
    /// nullable Guid but is not part of the key, unlike Tokn800, User800 and Itbc800 in the sibling
    /// models. Two rows with the same Dept001, for example code A01, under two different Dept710
    /// values therefore have distinct keys.
    /// </summary>
    [OrderBy("Dept710,Dept001")]
    [KeyField("Dept710,Dept001")]
    [TableName("Wd2dept")]
    public class Wd2deptBaseModel : LanvivexCustActiveRecord
    {
        /// <summary>
        /// 部門代號
        /// </summary>
        [RequiredField(ValidateAt.Insert)]
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("部門代號")]
        public string Dept001 { get; set; }

        /// <summary>
        /// 部門簡稱
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 30)]
        [JsonProperty]
        [Column]
        [DisplayName("部門簡稱")]
        public string Dept002 { get; set; }

        /// <summary>
        /// 部門全稱
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 60)]
        [JsonProperty]
        [Column]
        [DisplayName("部門全稱")]
        public string Dept003 { get; set; }

        /// <summary>
        /// 對應廠別
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("對應廠別")]
        public string Dept004 { get; set; }

        /// <summary>
        /// 對應庫別
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("對應庫別")]
        public string Dept005 { get; set; }

        /// <summary>
        /// 英文名稱
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 60)]
        [JsonProperty]
        [Column]
        [DisplayName("英文名稱")]
        public string Dept006 { get; set; }

        /// <summary>
        /// 部門主管
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 12)]
        [JsonProperty]
        [Column]
        [DisplayName("部門主管")]
        public string Dept007 { get; set; }

        /// <summary>
        /// 啟用
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("啟用")]
        public bool? Dept008 { get; set; }

        /// <summary>
        /// 帳務使用
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("帳務使用")]
        public bool? Dept009 { get; set; }

        /// <summary>
        /// 隸屬部門
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("隸屬部門")]
        public string Dept010 { get; set; }

        /// <summary>
        /// 最高部門
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("最高部門")]
        public string Dept011 { get; set; }

        /// <summary>
        /// 階層
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("階層")]
        public int? Dept012 { get; set; }

        /// <summary>
        /// 最下層
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("最下層")]
        public bool? Dept013 { get; set; }

        /// <summary>
        /// Dept014 has a DisplayName but no summary and no range rule, so no declared attribute
        /// limits its int value or forbids null. The same holds for Dept012.
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("下轄門市未叫貨提醒天數")]
        public int? Dept014 { get; set; }

        /// <summary>
        /// 部門全碼
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 12)]
        [JsonProperty]
        [Column]
        [DisplayName("部門全碼")]
        public string Dept250 { get; set; }

        /// <summary>
        /// 公司別代號
        /// </summary>
        [RequiredField(ValidateAt.Insert)]
        [MaxStringLength(ValidateAt.Update, 6)]
        [JsonProperty]
        [Column]
        [DisplayName("公司別代號")]
        public string Dept710 { get; set; }

        /// <summary>
        /// 唯一識別碼
        /// </summary>
        [JsonProperty]
        [Column]
        [DisplayName("唯一識別碼")]
        public Guid? Dept800 { get; set; }

		/// <summary>
		/// Dept880 is declared with an empty DisplayName and no validation, matching Tokn880 and
		/// Itbc880.
		/// </summary>
		[JsonProperty]
        [Column]
        [DisplayName("")]
        public Guid? Dept880 { get; set; }

        /// <summary>
        /// 建立人員
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column("Dept996")]
        [DisplayName("建立人員")]
        public string CreatorId { get; set; }

        /// <summary>
        /// 建立日期
        /// </summary>
        [JsonProperty]
        [Column("Dept997")]
        [DisplayName("建立日期")]
        public DateTime? CreateAt { get; set; }

        /// <summary>
        /// 上次修改人員
        /// </summary>
        [MaxStringLength(ValidateAt.Update, 20)]
        [JsonProperty]
        [Column("Dept998")]
        [DisplayName("上次修改人員")]
        public string EditorId { get; set; }

        /// <summary>
        /// 上次修改日期
        /// </summary>
        [JsonProperty]
        [Column("Dept999")]
        [DisplayName("上次修改日期")]
        public DateTime? EditAt { get; set; }
    }

    /// <summary>
    /// Adds no members, so the explicit Dept996 to Dept999 column names and the composite key all
    /// come from Wd2deptBaseModel.
    /// </summary>
    public class Wd2deptModel : Wd2deptBaseModel
    {
    }
}
