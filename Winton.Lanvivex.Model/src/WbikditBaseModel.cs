/*
 * Maps WBIKDIT, whose rows are identified by four strings together: Kdit000, Kdit001, Kdit002 and
 * Kdit500 form both the KeyField and the primary key, and the default sort follows the same order.
 * Unlike the other models here, every length limit is checked at load as well as at save, so an
 * oversized stored value is flagged when the row is read, not only when it is written. The GUID
 * Kdit800 is required on load but stays outside the key.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// 資料表名稱：WBIKDIT<br />
    /// </summary>
    [TableName("Wbikdit")]
    [KeyField(nameof(Kdit000) + ", " + nameof(Kdit001) + ", " + nameof(Kdit002) + ", " + nameof(Kdit500))]
    [OrderBy(nameof(Kdit000) + ", " + nameof(Kdit001) + ", " + nameof(Kdit002) + ", " + nameof(Kdit500))]
    public class WbikditBaseModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        #region Table Schema

        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBIKDIT");
            // The GUID column is added first but is not in the primary key.
            schema.AddColumn("KDIT800").SetTypeUniqueidentifier().SetNotNull();
            schema.AddColumn("KDIT000").SetTypeVarChar(20).SetNotNull();
            schema.AddColumn("KDIT001").SetTypeVarChar(20).SetNotNull();
            // This key column allows 6 characters, matching the Kdit002 limit; the other three key
            // columns allow 20 each.
            schema.AddColumn("KDIT002").SetTypeVarChar(6).SetNotNull();
            schema.AddColumn("KDIT500").SetTypeVarChar(20).SetNotNull();
            // The column order in this string matches KeyField and OrderBy, so a key column added
            // in one place belongs in all three.
            schema.AddPrimaryKey("PK_WBIKDIT", "KDIT000, KDIT001, KDIT002, KDIT500", true);
            return schema;
        }

        #endregion

        #region Column Attributes

        /// <summary>
        /// 作業別底稿代號<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Load | ValidateAt.Save, 20)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("作業別底稿代號")]
        [Column]
        public string Kdit000 { get; set; }

        /// <summary>
        /// 品號<br />
        /// </summary>
        /// <remarks>
        /// 關聯 WBIAIM
        /// </remarks>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Load | ValidateAt.Save, 20)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("品號")]
        [Column]
        public string Kdit001 { get; set; }

        /// <summary>
        /// 門市<br />
        /// </summary>
        /// <remarks>
        /// 關聯 WBISTR
        /// </remarks>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Load | ValidateAt.Save, 6)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("門市")]
        [Column]
        public string Kdit002 { get; set; }

        /// <summary>
        /// 底稿識別碼（版本）<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Load | ValidateAt.Save, 20)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("底稿識別碼（版本）")]
        [Column]
        public string Kdit500 { get; set; }

        /// <summary>
        /// Guid<br />
        /// </summary>
        [JsonProperty]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("Guid")]
        [Column]
        public Guid? Kdit800 { get; set; }

        #endregion
    }

    /// <summary>
    /// Adds no members; it inherits columns, attributes and schema.
    /// </summary>
    public class WbikditModel : WbikditBaseModel
    {
    }
}
