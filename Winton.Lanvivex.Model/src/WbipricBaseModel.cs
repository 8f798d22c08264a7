/*
 * Maps WBIPRIC, where one Pric001 under one Pric000 and Pric500 can hold several rows that differ
 * by Pric002. Two keys coexist: KeyField names the GUID Pric800 as the record key, while
 * GetTableSchema declares the four-column primary key Pric000, Pric001, Pric002 and Pric500, so no
 * two rows may share all four. The default sort groups by Pric000, then Pric500, then Pric001, and
 * puts Pric002 last, so the rows for one Pric001 sit together ordered by that decimal.
 */
namespace Winton.Lanvivex.Model
{
    using System;
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// 三重要件定價檔<br />
    /// WBIPRIC<br />
    /// </summary>
    [TableName("Wbipric")]
    [KeyField(nameof(Pric800))]
    [OrderBy(nameof(Pric000) + "," + nameof(Pric500) + "," + nameof(Pric001) + "," + nameof(Pric002))]
    public class WbipricBaseModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        #region Table Schema

        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBIPRIC");
            schema.AddColumn("PRIC000").SetTypeVarChar(20).SetNotNull();
            schema.AddColumn("PRIC001").SetTypeVarChar(20).SetNotNull();
            // PRIC002 is a NOT NULL decimal inside the primary key, so its value separates rows.
            // For example, with the same Pric000, Pric001 and Pric500, rows with Pric002 of 1 and
            // of 10 are two rows, and a second row with 10 would break the key.
            schema.AddColumn("PRIC002").SetTypeDecimal(7, 25).SetNotNull();
            schema.AddColumn("PRIC003").SetTypeDecimal(7, 25);
            // PRIC004, PRIC005 and PRIC006 are nullable and appear in neither the key nor the
            // sort.
            schema.AddColumn("PRIC004").SetTypeBit();
            schema.AddColumn("PRIC005").SetTypeVarChar(30);
            schema.AddColumn("PRIC006").SetTypeInt();
            schema.AddColumn("PRIC500").SetTypeVarChar(20).SetNotNull();
            schema.AddColumn("PRIC800").SetTypeUniqueidentifier().SetNotNull();
            // The key lists PRIC001 before PRIC500, while the default sort places Pric500 before
            // Pric001.
            schema.AddPrimaryKey("PK_WBIPRIC", "PRIC000, PRIC001, PRIC002, PRIC500", true);
            return schema;
        }

        #endregion

        #region Column Attributes

        /// <summary>
        /// 作業別底稿代號<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("作業別底稿代號")]
        [Column]
        public string Pric000 { get; set; }

        /// <summary>
        /// 品號<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("品號")]
        [Column]
        public string Pric001 { get; set; }

        /// <summary>
        /// 數量以上<br />
        /// </summary>
        [JsonProperty]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("數量以上")]
        [Column]
        public decimal? Pric002 { get; set; }

        /// <summary>
        /// 單價<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("單價")]
        [Column]
        public decimal? Pric003 { get; set; }

        /// <summary>
        /// 備用一<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("備用一")]
        [Column]
        public bool? Pric004 { get; set; }

        /// <summary>
        /// 備用二<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 30)]
        [DisplayName("備用二")]
        [Column]
        public string Pric005 { get; set; }

        /// <summary>
        /// 備用三<br />
        /// </summary>
        [JsonProperty]
        [DisplayName("備用三")]
        [Column]
        public int? Pric006 { get; set; }

        /// <summary>
        /// 底稿識別碼（版本）<br />
        /// </summary>
        [JsonProperty]
        [MaxStringLength(ValidateAt.Save, 20)]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("底稿識別碼（版本）")]
        [Column]
        public string Pric500 { get; set; }

        /// <summary>
        /// GUID<br />
        /// </summary>
        [JsonProperty]
        [RequiredField(ValidateAt.Load)]
        [DisplayName("GUID")]
        [Column]
        public Guid? Pric800 { get; set; }

        #endregion
    }

    /// <summary>
    /// Adds no members; it inherits columns, attributes and schema.
    /// </summary>
    public class WbipricModel : WbipricBaseModel
    {
    }
}
