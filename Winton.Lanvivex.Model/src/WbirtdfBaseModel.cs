/*
 * Maps WBIRTDF, keyed and sorted by the GUID Rtdf800, which must be present at both load and save.
 * Rtdf001 is declared NVarChar, unlike the VarChar string columns of the other tables here, and
 * the model puts no length check on it. The same file holds WbirtmpSchemaModel, which builds no
 * schema itself and returns WbirtmpModel's static one.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// 範本總檔<br />
    /// WBIRTDF（WBIRTDF）<br />
    /// </summary>
    [TableName("Wbirtdf")]
    [KeyField(nameof(Rtdf800))]
    [OrderBy(nameof(Rtdf800))]
    public class WbirtdfBaseModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        #region Table Schema

        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBIRTDF");
            schema.AddColumn("RTDF001").SetTypeNVarChar(20).SetNotNull();
            // RTDF002 is a second NOT NULL GUID, but it is outside the primary key and its
            // property has no RequiredField.
            schema.AddColumn("RTDF002").SetTypeUniqueidentifier().SetNotNull();
            schema.AddColumn("RTDF800").SetTypeUniqueidentifier().SetNotNull();
            schema.AddPrimaryKey("PK_WBIRTDF", "RTDF800", true);
            return schema;
        }

        #endregion

        #region Column Attributes

        /// <summary>
        /// 範本代號<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("範本代號")]
        [Column]
        public string Rtdf001 { get; set; }

        /// <summary>
        /// 預設範本GUID<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("預設範本GUID")]
        [Column]
        public Guid? Rtdf002 { get; set; }

        /// <summary>
        /// GUID<br />
        /// </summary>
        [JsonProperty]
        [RequiredField(ValidateAt.Load | ValidateAt.Save)]
        [DisplayName("GUID")]
        [Column]
        public Guid? Rtdf800 { get; set; }

        #endregion
    }

    public class WbirtmpSchemaModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            return WbirtmpModel.GetTableSchema();
        }
    }
}
