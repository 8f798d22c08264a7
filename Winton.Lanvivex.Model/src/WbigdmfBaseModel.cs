/*
 * Maps rows of the WBIGDMF table to a record class for the micro-ORM. The class attributes set the
 * table name, a default sort on Gdmf001, Gdmf002 and Gdmf005, and Gdmf800 as the key property.
 * GetTableSchema lists the physical columns, and each property pairs with the column of the same
 * code. Unlike the WBIGDDT schema, no primary key is declared here, so the schema enforces no
 * uniqueness on any column combination. Validation attributes appear on only some properties, and
 * in places the lengths they allow are shorter than the column widths. WbigdmfModel inherits
 * everything unchanged.
 */
using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Rows sort by the string Gdmf001, then by the date Gdmf002, then by the integer Gdmf005.
    /// KeyField Gdmf800 is not among the sort columns.
    /// </summary>
    [TableName("Wbigdmf"), OrderBy("Gdmf001,Gdmf002,Gdmf005"), KeyField("Gdmf800")]
    public class WbigdmfBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// Builds a new schema on each call. Nine columns are NOT NULL: GDMF001, 002, 003, 005,
        /// 009, 010, 012, 500 and 800. Of these, only Gdmf001 carries a RequiredField attribute in
        /// this class.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBIGDMF");
            schema.AddColumn("GDMF001").SetTypeVarChar(12).SetNotNull();
            schema.AddColumn("GDMF002").SetTypeDatetime().SetNotNull();
            schema.AddColumn("GDMF003").SetTypeDatetime().SetNotNull();
            schema.AddColumn("GDMF005").SetTypeInt().SetNotNull();
            schema.AddColumn("GDMF006").SetTypeBit();
            schema.AddColumn("GDMF007").SetTypeDatetime();
            schema.AddColumn("GDMF008").SetTypeBit();
            schema.AddColumn("GDMF009").SetTypeVarChar(20).SetNotNull();
            schema.AddColumn("GDMF010").SetTypeVarChar(30).SetNotNull();
            schema.AddColumn("GDMF011").SetTypeVarChar(30);
            schema.AddColumn("GDMF012").SetTypeVarChar(12).SetNotNull();
            schema.AddColumn("GDMF013").SetTypeVarChar(30);
            schema.AddColumn("GDMF014").SetTypeVarChar(30);
            schema.AddColumn("GDMF015").SetTypeDecimal(7, 25);
            schema.AddColumn("GDMF020").SetTypeVarChar(200);
            schema.AddColumn("GDMF100").SetTypeVarChar(30);
            schema.AddColumn("GDMF101").SetTypeVarChar(200);
            schema.AddColumn("GDMF102").SetTypeVarChar(100);
            schema.AddColumn("GDMF103").SetTypeVarChar(100);
            schema.AddColumn("GDMF104").SetTypeVarChar(100);
            schema.AddColumn("GDMF108").SetTypeBit();
            schema.AddColumn("GDMF109").SetTypeBit();
            schema.AddColumn("GDMF110").SetTypeBit();
            schema.AddColumn("GDMF201").SetTypeInt();
            schema.AddColumn("GDMF202").SetTypeInt();
            schema.AddColumn("GDMF203").SetTypeInt();
            schema.AddColumn("GDMF301").SetTypeDecimal(7, 25);
            schema.AddColumn("GDMF302").SetTypeDecimal(7, 25);
            schema.AddColumn("GDMF303").SetTypeDecimal(7, 25);
            // GDMF500 and GDMF800 are both NOT NULL Guid columns. GDMF800 backs the KeyField;
            // GDMF500 has no key role in this schema.
            schema.AddColumn("GDMF500").SetTypeUniqueidentifier().SetNotNull();
            schema.AddColumn("GDMF800").SetTypeUniqueidentifier().SetNotNull();
            schema.AddColumn("GDMF996").SetTypeVarChar(20);
            schema.AddColumn("GDMF997").SetTypeDatetime();
            schema.AddColumn("GDMF998").SetTypeVarChar(20);
            schema.AddColumn("GDMF999").SetTypeDatetime();
            return schema;
        }


        /// <summary>
        /// Validation allows at most 6 characters on insert or update, although the column is
        /// VARCHAR(12). RequiredField checks that it is present at the earlier BeforeOperate stage.
        /// The value is also the first sort key.
        /// </summary>
        [DisplayName("區域部門")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 6)]
        [RequiredField(ValidateAt.BeforeOperate)]
        public string Gdmf001
        {
            get;
            set;
        }
        /// <summary>
        /// Gdmf002 and Gdmf003 are NOT NULL in the schema but are nullable properties with no
        /// validation attribute. Gdmf002 is the second sort key.
        /// </summary>
        [DisplayName("叫貨日期")]
        [JsonProperty]
        [Column]
        public DateTime? Gdmf002
        {
            get;
            set;
        }
        [DisplayName("配送日期")]
        [JsonProperty]
        [Column]
        public DateTime? Gdmf003
        {
            get;
            set;
        }
        /// <summary>
        /// This NOT NULL integer is the third sort key, so it orders rows that share the same
        /// Gdmf001 and Gdmf002.
        /// </summary>
        [DisplayName("序號")]
        [JsonProperty]
        [Column]
        public int? Gdmf005
        {
            get;
            set;
        }
        [DisplayName("已確認")]
        [JsonProperty]
        [Column]
        public bool? Gdmf006
        {
            get;
            set;
        }
        [DisplayName("下載至ERP時間")]
        [JsonProperty]
        [Column]
        public DateTime? Gdmf007
        {
            get;
            set;
        }
        [DisplayName("ERP導入標誌")]
        [JsonProperty]
        [Column]
        public bool? Gdmf008
        {
            get;
            set;
        }
        /// <summary>
        /// Gdmf009 and Gdmf010 are NOT NULL, and their length caps equal their column widths of 20
        /// and 30. Nothing in this class rejects null for them, and an empty string passes both
        /// checks.
        /// </summary>
        [DisplayName("品號")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 20)]
        public string Gdmf009
        {
            get;
            set;
        }
        [DisplayName("品名")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 30)]
        public string Gdmf010
        {
            get;
            set;
        }
        [DisplayName("規格")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 30)]
        public string Gdmf011
        {
            get;
            set;
        }
        /// <summary>
        /// Capped at 6 characters by validation, while the column is a NOT NULL VARCHAR(12) with no
        /// RequiredField.
        /// </summary>
        [DisplayName("單位")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 6)]
        public string Gdmf012
        {
            get;
            set;
        }
        [DisplayName("單位名稱")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 30)]
        public string Gdmf013
        {
            get;
            set;
        }
        [DisplayName("部門名稱")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 30)]
        public string Gdmf014
        {
            get;
            set;
        }
        /// <summary>
        /// Gdmf015 and Gdmf301 to Gdmf303 share the same decimal column definition without NOT
        /// NULL, which is why each is a nullable decimal.
        /// </summary>
        [DisplayName("單價")]
        [JsonProperty]
        [Column]
        public decimal? Gdmf015
        {
            get;
            set;
        }
        [DisplayName("備註")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 200)]
        public string Gdmf020
        {
            get;
            set;
        }
        [DisplayName("單號")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 30)]
        public string Gdmf100
        {
            get;
            set;
        }
        [DisplayName("字串(1)")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 200)]
        public string Gdmf101
        {
            get;
            set;
        }
        [DisplayName("字串(2)")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 100)]
        public string Gdmf102
        {
            get;
            set;
        }
        [DisplayName("字串(3)")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 100)]
        public string Gdmf103
        {
            get;
            set;
        }
        [DisplayName("字串(4)")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 100)]
        public string Gdmf104
        {
            get;
            set;
        }
        [DisplayName("Bit(1)")]
        [JsonProperty]
        [Column]
        public bool? Gdmf108
        {
            get;
            set;
        }
        [DisplayName("Bit(2)")]
        [JsonProperty]
        [Column]
        public bool? Gdmf109
        {
            get;
            set;
        }
        [DisplayName("Bit(2)")]
        [JsonProperty]
        [Column]
        public bool? Gdmf110
        {
            get;
            set;
        }
        [DisplayName("整數(1)")]
        [JsonProperty]
        [Column]
        public int? Gdmf201
        {
            get;
            set;
        }
        [DisplayName("整數(2)")]
        [JsonProperty]
        [Column]
        public int? Gdmf202
        {
            get;
            set;
        }
        [DisplayName("整數(3)")]
        [JsonProperty]
        [Column]
        public int? Gdmf203
        {
            get;
            set;
        }
        [DisplayName("總數量")]
        [JsonProperty]
        [Column]
        public decimal? Gdmf301
        {
            get;
            set;
        }
        [DisplayName("數量(2)")]
        [JsonProperty]
        [Column]
        public decimal? Gdmf302
        {
            get;
            set;
        }
        [DisplayName("數量(3)")]
        [JsonProperty]
        [Column]
        public decimal? Gdmf303
        {
            get;
            set;
        }
        /// <summary>
        /// This column is NOT NULL, but the property is nullable and has no validation attribute.
        /// No value is generated in this class, so the caller must assign one before saving.
        /// </summary>
        [DisplayName("區域品號主檔GUID")]
        [JsonProperty]
        [Column]
        public Guid? Gdmf500
        {
            get;
            set;
        }
        /// <summary>
        /// Backs the KeyField named on the class. The column is NOT NULL, but the schema declares
        /// no primary key or uniqueness on it.
        /// </summary>
        [DisplayName("GUID")]
        [JsonProperty]
        [Column]
        public Guid? Gdmf800
        {
            get;
            set;
        }
        /// <summary>
        /// Gdmf996 and Gdmf998 are capped at 20 characters, matching their VARCHAR(20) columns.
        /// Neither they nor the datetimes Gdmf997 and Gdmf999 are NOT NULL, and nothing in this
        /// class fills them.
        /// </summary>
        [DisplayName("建立人員")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 20)]
        public string Gdmf996
        {
            get;
            set;
        }
        [DisplayName("建立日期")]
        [JsonProperty]
        [Column]
        public DateTime? Gdmf997
        {
            get;
            set;
        }
        [DisplayName("修改人員")]
        [JsonProperty]
        [Column]
        [MaxStringLength(ValidateAt.InsertOrUpdate, 20)]
        public string Gdmf998
        {
            get;
            set;
        }
        [DisplayName("修改日期")]
        [JsonProperty]
        [Column]
        public DateTime? Gdmf999
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds no members; the columns and GetTableSchema come from WbigdmfBaseModel.
    /// </summary>
    public class WbigdmfModel : WbigdmfBaseModel
    {
    }
}
