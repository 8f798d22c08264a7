/*
 * Maps WBINTRQ, keyed by the GUID Ntrq700, which is also the default sort. KeyField and OrderBy
 * name that column by string literal instead of nameof, so renaming the property would leave both
 * pointing at the old name. Length limits are checked only at save, and no property is marked
 * required.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// 已提交/未作廢/未收單的叫貨量<br />
    /// WBINTRQ<br />
    /// </summary>
    [TableName("Wbintrq")]
    [KeyField("Ntrq700")]
    [OrderBy("Ntrq700")]
    public class WbintrqBaseModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        #region Table Schema

        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBINTRQ");
            // NTRQ001 and NTRQ003 both allow 12 characters in the table, while their properties
            // cap them at 6 at save.
            schema.AddColumn("NTRQ001").SetTypeVarChar(12).SetNotNull();
            schema.AddColumn("NTRQ002").SetTypeVarChar(20);
            schema.AddColumn("NTRQ003").SetTypeVarChar(12).SetNotNull();
            schema.AddColumn("NTRQ004").SetTypeDecimal(7, 25);
            // NTRQ700 is NOT NULL, but no AddPrimaryKey call follows. The record key is named only
            // by the KeyField attribute, not by the table schema.
            schema.AddColumn("NTRQ700").SetTypeUniqueidentifier().SetNotNull();
            return schema;
        }

        #endregion

        #region Column Attributes

        /// <summary>
        /// 門市<br />
        /// </summary>
        /// <remarks>
        /// 關聯 WBISTR
        /// </remarks>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 6)]
        [DisplayName("門市")]
        [Column]
        public string Ntrq001 { get; set; }

        /// <summary>
        /// 品號<br />
        /// </summary>
        /// <remarks>
        /// 關聯 WBIAIM
        /// </remarks>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [DisplayName("品號")]
        [Column]
        public string Ntrq002 { get; set; }

        /// <summary>
        /// 單位<br />
        /// </summary>
        /// <remarks>
        /// 關聯 WBIUNT
        /// </remarks>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 6)]
        [DisplayName("單位")]
        [Column]
        public string Ntrq003 { get; set; }

        /// <summary>
        /// 已提交/未作廢/未收單的叫貨量<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("已提交/未作廢/未收單的叫貨量")]
        [Column]
        public decimal? Ntrq004 { get; set; }

        /// <summary>
        /// Guid<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("Guid")]
        [Column]
        public Guid? Ntrq700 { get; set; }

        #endregion
    }

    /// <summary>
    /// Adds no members; it inherits columns, attributes and schema.
    /// </summary>
    public class WbintrqModel : WbintrqBaseModel
    {
    }
}
