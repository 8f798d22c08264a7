/*
 * Maps the WBIK8MF table with a two-column key: K8mf001 plus K8mf002 is named in KeyField and
 * declared as the primary key in GetTableSchema, and the default sort uses the same pair. Both key
 * properties must be present when a row loads. K8mf800 is a NOT NULL column but carries no
 * RequiredField.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// 資料表名稱：WBIK8MF<br />
    /// </summary>
    [TableName("Wbik8mf")]
    [KeyField(nameof(K8mf001) + "," + nameof(K8mf002))]
    [OrderBy(nameof(K8mf001) + "," + nameof(K8mf002))]
    public class Wbik8mfBaseModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        #region Table Schema

        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBIK8MF");
            schema.AddColumn("K8MF001").SetTypeVarChar(20).SetNotNull();
            // The column holds 12 characters, while the K8mf002 property allows only 6 at save.
            schema.AddColumn("K8MF002").SetTypeVarChar(12).SetNotNull();
            schema.AddColumn("K8MF003").SetTypeDecimal(7, 25);
            schema.AddColumn("K8MF800").SetTypeUniqueidentifier().SetNotNull();
            // The key columns are passed as one string, in the same order as KeyField and OrderBy.
            schema.AddPrimaryKey("PK_WBIK8MF", "K8MF001, K8MF002", true);
            return schema;
        }

        #endregion

        #region Column Attributes

        /// <summary>
        /// 品號<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("品號")]
        [Column]
        public string K8mf001 { get; set; }

        /// <summary>
        /// 重量單位<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 6)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("重量單位")]
        [Column]
        public string K8mf002 { get; set; }

        /// <summary>
        /// 單位重量<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("單位重量")]
        [Column]
        public decimal? K8mf003 { get; set; }

        /// <summary>
        /// GUID<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("GUID")]
        [Column]
        public Guid? K8mf800 { get; set; }

        #endregion
    }

    /// <summary>
    /// Adds no members; it inherits columns, attributes and schema.
    /// </summary>
    public class Wbik8mfModel : Wbik8mfBaseModel
    {
    }
}
