/*
 * Maps the Wbwcost table in two ways: through attributes on the properties, and through
 * GetTableSchema, which builds a DbTableSchema for WBWCOST column by column. Cost001 is the key,
 * the sort field and the only required property, and its schema column is the primary key. The
 * varchar lengths in the schema match the MaxStringLength caps on the properties (10, 30 and 20),
 * so a change to one should be made in the other as well.
 */
using System;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    [TableName("Wbwcost")]
    [OrderBy(nameof(Cost001))]
    [KeyField(nameof(Cost001))]
    public class WbwcostBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// Builds a new schema on each call: it adds nine columns, then a primary key named
        /// PK_WBWCOST over COST001. The column names are the upper-case forms of the property
        /// names.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema schema = DbTableSchema.New().SetTableName("WBWCOST");

            schema.AddColumn("COST001").SetTypeVarChar(10).SetNotNull();
            schema.AddColumn("COST002").SetTypeVarChar(30).SetNotNull();
            schema.AddColumn("COST003").SetTypeBit().SetNotNull();
            schema.AddColumn("COST004").SetTypeInt().SetNotNull();
            // COST800 is a non-null uniqueidentifier, matching Cost800's Guid? type. The audit
            // columns after it allow nulls.
            schema.AddColumn("COST800").SetTypeUniqueidentifier().SetNotNull();
            schema.AddColumn("COST996").SetTypeVarChar(20);
            schema.AddColumn("COST997").SetTypeDatetime();
            schema.AddColumn("COST998").SetTypeVarChar(20);
            schema.AddColumn("COST999").SetTypeDatetime();

            schema.AddPrimaryKey("PK_WBWCOST", "COST001", true);
            return schema;
        }

        [RequiredField(ValidateAt.All)]
        [MaxStringLength(ValidateAt.Save, 10)]
        [JsonProperty]
        [Column]
        [DisplayName("費用代號")]
        public string Cost001 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("GUID")]
        public Guid? Cost800 { get; set; }

        [MaxStringLength(ValidateAt.Save, 30)]
        [JsonProperty]
        [Column]
        [DisplayName("費用名稱")]
        public string Cost002 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("啟用")]
        public bool? Cost003 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("顯示順序")]
        public int? Cost004 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("建立人員")]
        public string Cost996 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("建立日期")]
        public DateTime? Cost997 { get; set; }

        [MaxStringLength(ValidateAt.Save, 20)]
        [JsonProperty]
        [Column]
        [DisplayName("修改人員")]
        public string Cost998 { get; set; }

        [JsonProperty]
        [Column]
        [DisplayName("修改日期")]
        public DateTime? Cost999 { get; set; }
    }
}
