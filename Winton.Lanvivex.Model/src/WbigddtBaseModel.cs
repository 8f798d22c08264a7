/*
 * Maps rows of the WBIGDDT table to a record class for the micro-ORM. The class attributes give
 * the table name, the default sort and the key property. GetTableSchema describes the physical
 * columns and a composite primary key. Each property carries the column, JSON and validation
 * attributes for the column with the same code, so adding a column means changing both the schema
 * and the property list. WbigddtModel inherits all of this unchanged.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The default sort, Gddt700 then Gddt001, matches the primary key order declared in
    /// GetTableSchema. KeyField instead names Gddt800, a separate Guid column outside that key, so
    /// record lookup by key and database uniqueness rest on different columns.
    /// </summary>
    [TableName("Wbigddt"), OrderBy("Gddt700,Gddt001"), KeyField("Gddt800")]
    public class WbigddtBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// Each call builds a new schema object, and the schema is returned only after the primary
        /// key is added.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBIGDDT");
            schema.AddColumn("GDDT001").SetTypeVarChar(12).SetNotNull();
            schema.AddColumn("GDDT002").SetTypeVarChar(30).SetNotNull();
            schema.AddColumn("GDDT101").SetTypeDecimal(7, 25);
            schema.AddColumn("GDDT102").SetTypeDecimal(7, 25);
            schema.AddColumn("GDDT103").SetTypeDecimal(7, 25);
            schema.AddColumn("GDDT104").SetTypeDecimal(7, 25);
            schema.AddColumn("GDDT201").SetTypeDecimal(7, 25);
            schema.AddColumn("GDDT202").SetTypeDecimal(7, 25);
            schema.AddColumn("GDDT203").SetTypeDecimal(7, 25);
            schema.AddColumn("GDDT204").SetTypeDecimal(7, 25);
            schema.AddColumn("GDDT301").SetTypeInt();
            schema.AddColumn("GDDT302").SetTypeInt();
            schema.AddColumn("GDDT303").SetTypeInt();
            schema.AddColumn("GDDT401").SetTypeBit();
            schema.AddColumn("GDDT402").SetTypeBit();
            schema.AddColumn("GDDT501").SetTypeVarChar(10);
            schema.AddColumn("GDDT502").SetTypeVarChar(40);
            schema.AddColumn("GDDT503").SetTypeVarChar(200);
            schema.AddColumn("GDDT504").SetTypeVarChar(200);
            schema.AddColumn("GDDT700").SetTypeUniqueidentifier().SetNotNull();
            schema.AddColumn("GDDT800").SetTypeUniqueidentifier().SetNotNull();
            // Makes the pair GDDT700, GDDT001 the primary key PK_WBIGDDT, so at most one row may
            // exist for each combination of those two values; both columns are declared NOT NULL
            // above.
            schema.AddPrimaryKey("PK_WBIGDDT", "GDDT700, GDDT001", true);
            return schema;
        }


        /// <summary>
        /// Validation caps this value at 6 characters on insert or update, although the column is
        /// VARCHAR(12). RequiredField checks that it is present at the BeforeOperate stage. As the
        /// second half of the primary key, it must be set before saving.
        /// </summary>
        [DisplayName("門市")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 6)]
        [RequiredField(ValidateAt.BeforeOperate)]
        public string Gddt001
        {
            get;
            set;
        }
        [DisplayName("門市名稱")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 30)]
        public string Gddt002
        {
            get;
            set;
        }
        /// <summary>
        /// Gddt101 to Gddt104 and Gddt201 to Gddt204 all share the same decimal column definition
        /// without NOT NULL, which is why each is exposed as a nullable decimal.
        /// </summary>
        [DisplayName("叫貨數量")]
        [JsonProperty]
        [Column]
        public decimal? Gddt101
        {
            get;
            set;
        }
        [DisplayName("數量(2)")]
        [JsonProperty]
        [Column]
        public decimal? Gddt102
        {
            get;
            set;
        }
        [DisplayName("數量(3)")]
        [JsonProperty]
        [Column]
        public decimal? Gddt103
        {
            get;
            set;
        }
        [DisplayName("數量(4)")]
        [JsonProperty]
        [Column]
        public decimal? Gddt104
        {
            get;
            set;
        }
        [DisplayName("金額(1)")]
        [JsonProperty]
        [Column]
        public decimal? Gddt201
        {
            get;
            set;
        }
        [DisplayName("金額(2)")]
        [JsonProperty]
        [Column]
        public decimal? Gddt202
        {
            get;
            set;
        }
        [DisplayName("金額(3)")]
        [JsonProperty]
        [Column]
        public decimal? Gddt203
        {
            get;
            set;
        }
        [DisplayName("金額(4)")]
        [JsonProperty]
        [Column]
        public decimal? Gddt204
        {
            get;
            set;
        }
        [DisplayName("整數(1)")]
        [JsonProperty]
        [Column]
        public int? Gddt301
        {
            get;
            set;
        }
        [DisplayName("整數(2)")]
        [JsonProperty]
        [Column]
        public int? Gddt302
        {
            get;
            set;
        }
        [DisplayName("整數(3)")]
        [JsonProperty]
        [Column]
        public int? Gddt303
        {
            get;
            set;
        }
        [DisplayName("Bit(1)")]
        [JsonProperty]
        [Column]
        public bool? Gddt401
        {
            get;
            set;
        }
        [DisplayName("Bit(1)")]
        [JsonProperty]
        [Column]
        public bool? Gddt402
        {
            get;
            set;
        }
        [DisplayName("字串(1)")]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 10)]
        [JsonProperty]
        [Column]
        public string Gddt501
        {
            get;
            set;
        }
        [DisplayName("字串(2)")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 40)]
        public string Gddt502
        {
            get;
            set;
        }
        [DisplayName("字串(3)")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 200)]
        public string Gddt503
        {
            get;
            set;
        }
        [DisplayName("字串(4)")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 200)]
        public string Gddt504
        {
            get;
            set;
        }
        /// <summary>
        /// The column is NOT NULL and leads the primary key, but the property is nullable and has
        /// no validation attribute, so the caller has to assign it before a save.
        /// </summary>
        [DisplayName("MFGUID")]
        [JsonProperty]
        [Column]
        public Guid? Gddt700
        {
            get;
            set;
        }
        /// <summary>
        /// Backs the KeyField named on the class; the column is NOT NULL but is not part of
        /// PK_WBIGDDT.
        /// </summary>
        [DisplayName("GUID")]
        [JsonProperty]
        [Column]
        public Guid? Gddt800
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds no members; the columns and GetTableSchema come from WbigddtBaseModel.
    /// </summary>
    public class WbigddtModel : WbigddtBaseModel
    {
    }
}
