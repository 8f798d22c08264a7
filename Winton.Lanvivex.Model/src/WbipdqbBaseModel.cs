/*
 * Maps WBIPDQB with a single-column key, Pdqb001, which is required on load and limited to 10
 * characters at save. The default sort is the nullable integer Pdqb003 rather than the key.
 * TableName is written "WbiPdqb" while the schema uses "WBIPDQB"; the two spell the same letters
 * in different case.
 */
namespace Winton.Lanvivex.Model
{
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// 盤點期別檔<br />
    /// WBIPDQB（WBIPDQB）<br />
    /// </summary>
    [KeyField(nameof(Pdqb001))]
    [OrderBy(nameof(Pdqb003))]
    [TableName("WbiPdqb")]
    public class WbipdqbBaseModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        #region Table Schema

        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBIPDQB");
            schema.AddColumn("PDQB001").SetTypeVarChar(10).SetNotNull();
            schema.AddColumn("PDQB002").SetTypeVarChar(20).SetNotNull();
            // PDQB003 is the only nullable column. Rows without a value still appear in the
            // default sort, placed wherever the database puts nulls.
            schema.AddColumn("PDQB003").SetTypeInt();
            schema.AddPrimaryKey("PK_WBIPDQB", "PDQB001", true);
            return schema;
        }

        #endregion

        #region Column Attributes

        /// <summary>
        /// 盤點期別代號<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 10)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("盤點期別代號")]
        [Column]
        public string Pdqb001 { get; set; }

        /// <summary>
        /// 盤點期別名稱<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [DisplayName("盤點期別名稱")]
        [Column]
        public string Pdqb002 { get; set; }

        /// <summary>
        /// 顯示順序<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("顯示順序")]
        [Column]
        public int? Pdqb003 { get; set; }

        #endregion
    }

    /// <summary>
    /// Adds no members; it inherits columns, attributes and schema.
    /// </summary>
    public class WbipdqbModel : WbipdqbBaseModel
    {
    }
}
