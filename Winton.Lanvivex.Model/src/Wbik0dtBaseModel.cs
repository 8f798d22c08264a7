/*
 * Maps the WBIK0DT table to an active-record model for the MicroOrm layer. The class attributes
 * give the table name, the composite key and the default sort order. GetTableSchema describes the
 * physical columns, their types and the primary key. The properties carry each row's values with
 * validation, label and JSON attributes. The KeyField attribute, the primary key in GetTableSchema
 * and the three properties required on add all describe the same three columns, so changing one
 * without the others leaves them disagreeing.
 */
using System;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Rows sort by the first two key columns and then by K0dt006 and K0dt007 instead of the third
    /// key column. Within one K0dt000/K0dt001 pair the order therefore follows those two int
    /// values. Both are nullable, so where null rows land depends on the database.
    /// </summary>
    [OrderBy("K0dt000,K0dt001,K0dt006,K0dt007")]
    [TableName("Wbik0dt")]
    [KeyField("K0dt000,K0dt001,K0dt002")]
    public class Wbik0dtBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        #region Schema
        /// <summary>
        /// Builds a new schema description on every call and returns it, with nothing kept on the
        /// instance. Column names here are upper-case while the class attributes and properties use
        /// mixed case, so a rename must change both spellings together.
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            // The name set here is the upper-case form of the TableName attribute value.
            var tableSchema = DbTableSchema.New().SetTableName("WBIK0DT");
            // The three key columns are the only text columns marked NotNull. Their lengths of 10,
            // 5 and 10 match the MaxStringLength limits on K0dt000, K0dt001 and K0dt002.
            tableSchema.AddColumn("K0DT000").SetTypeVarChar(10).SetNotNull();
            tableSchema.AddColumn("K0DT001").SetTypeVarChar(5).SetNotNull();
            tableSchema.AddColumn("K0DT002").SetTypeVarChar(10).SetNotNull();
            // Each caption comes as a group of five columns. A non-Unicode VarChar(50) base column
            // is followed by four NVarChar(50) columns suffixed _EN_US, _LOCAL, _ZH_CN and _ZH_TW,
            // so only the suffixed columns store Unicode text.
            tableSchema.AddColumn("K0DT003").SetTypeVarChar(50);
            tableSchema.AddColumn("K0DT003_EN_US").SetTypeNVarChar(50);
            tableSchema.AddColumn("K0DT003_LOCAL").SetTypeNVarChar(50);
            tableSchema.AddColumn("K0DT003_ZH_CN").SetTypeNVarChar(50);
            tableSchema.AddColumn("K0DT003_ZH_TW").SetTypeNVarChar(50);
            // K0DT003D repeats the five-column caption pattern of K0DT003 with the same types and
            // lengths, and its properties carry the same 50-character limits.
            tableSchema.AddColumn("K0DT003D").SetTypeVarChar(50);
            tableSchema.AddColumn("K0DT003D_EN_US").SetTypeNVarChar(50);
            tableSchema.AddColumn("K0DT003D_LOCAL").SetTypeNVarChar(50);
            tableSchema.AddColumn("K0DT003D_ZH_CN").SetTypeNVarChar(50);
            tableSchema.AddColumn("K0DT003D_ZH_TW").SetTypeNVarChar(50);
            // Bit columns have no NotNull and can hold NULL, which is why the matching properties
            // are bool?; a null value is neither true nor false.
            tableSchema.AddColumn("K0DT004").SetTypeBit();
            // The int columns K0DT005 to K0DT008 map to int? properties, and K0DT006 and K0DT007
            // are also the last two OrderBy columns.
            tableSchema.AddColumn("K0DT005").SetTypeInt();
            tableSchema.AddColumn("K0DT006").SetTypeInt();
            tableSchema.AddColumn("K0DT007").SetTypeInt();
            tableSchema.AddColumn("K0DT008").SetTypeInt();
            // From here several settings come as triples: a value column, a D-suffixed column of
            // the same type, and an E-suffixed bit. K0DT009 and K0DT009D are single characters,
            // while the 010, 100 and 101 triples are bits throughout.
            tableSchema.AddColumn("K0DT009").SetTypeVarChar(1);
            tableSchema.AddColumn("K0DT009D").SetTypeVarChar(1);
            tableSchema.AddColumn("K0DT009E").SetTypeBit();
            tableSchema.AddColumn("K0DT010").SetTypeBit();
            tableSchema.AddColumn("K0DT010D").SetTypeBit();
            tableSchema.AddColumn("K0DT010E").SetTypeBit();
            tableSchema.AddColumn("K0DT011").SetTypeVarChar(10);
            tableSchema.AddColumn("K0DT012").SetTypeVarChar(10);
            tableSchema.AddColumn("K0DT013").SetTypeVarChar(50);
            tableSchema.AddColumn("K0DT014").SetTypeVarChar(50);
            tableSchema.AddColumn("K0DT015").SetTypeVarChar(50);
            tableSchema.AddColumn("K0DT016").SetTypeVarChar(50);
            tableSchema.AddColumn("K0DT020").SetTypeInt();
            tableSchema.AddColumn("K0DT021").SetTypeBit();
            tableSchema.AddColumn("K0DT022").SetTypeBit();
            tableSchema.AddColumn("K0DT100").SetTypeBit();
            tableSchema.AddColumn("K0DT100D").SetTypeBit();
            tableSchema.AddColumn("K0DT100E").SetTypeBit();
            tableSchema.AddColumn("K0DT101").SetTypeBit();
            tableSchema.AddColumn("K0DT101D").SetTypeBit();
            tableSchema.AddColumn("K0DT101E").SetTypeBit();
            // K0DT800 receives a new GUID from the newid() default when an insert supplies none.
            // The K0dt800 property is still Guid? and carries RequiredField for Add, so the model
            // side asks for a value even though the column could fill itself.
            tableSchema.AddColumn("K0DT800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
            // K0DT880 is declared here but has no matching property below, so nothing in this
            // class holds its value; because it is nullable, a row can exist without it.
            tableSchema.AddColumn("K0DT880").SetTypeUniqueidentifier();
            // Declares the composite primary key over the same three columns, in the same order,
            // as the KeyField attribute. The column list is passed as one comma-separated string.
            tableSchema.AddPrimaryKey("PK_WBIK0DT", "K0DT000, K0DT001, K0DT002",
                true);

            // The returned description holds 41 columns, one more than the 40 column properties,
            // because K0DT880 has no property.
            return tableSchema;
        }
        #endregion

        #region Columns
        /// <summary>
        /// 作業別代號
        /// </summary>
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Edit, 10)]
        [DisplayName("作業別代號")]
        [JsonProperty]
        [Column]
        public string K0dt000 { get; set; }

        /// <summary>
        /// 資料表分類
        /// </summary>
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Edit, 5)]
        [DisplayName("資料表類別")]
        [JsonProperty]
        [Column]
        public string K0dt001 { get; set; }

        /// <summary>
        /// 欄位名稱
        /// </summary>
        [RequiredField(ValidateAt.Add)]
        [MaxStringLength(ValidateAt.Edit, 10)]
        [DisplayName("欄位名稱")]
        [JsonProperty]
        [Column]
        public string K0dt002 { get; set; }

        /// <summary>
        /// 標題名稱
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [DisplayName("標題名稱")]
        [JsonProperty]
        [Column]
        public string K0dt003 { get; set; }

        /// <summary>
        /// 標題名稱(繁體中文)
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [JsonProperty]
        [Column]
        public string K0dt003_ZH_TW { get; set; }

        /// <summary>
        /// 標題名稱(簡體中文)
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [JsonProperty]
        [Column]
        public string K0dt003_ZH_CN { get; set; }

        /// <summary>
        /// 標題名稱(英文)
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [JsonProperty]
        [Column]
        public string K0dt003_EN_US { get; set; }

        /// <summary>
        /// 標題名稱(當地語系)
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [JsonProperty]
        [Column]
        public string K0dt003_LOCAL { get; set; }

        /// <summary>
        /// 系統預設標題名稱
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [DisplayName("系統預設標題名稱")]
        [JsonProperty]
        [Column]
        public string K0dt003d { get; set; }

        /// <summary>
        /// 系統預設標題名稱(繁體中文)
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [JsonProperty]
        [Column]
        public string K0dt003d_ZH_TW { get; set; }

        /// <summary>
        /// 系統預設標題名稱(簡體中文)
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [JsonProperty]
        [Column]
        public string K0dt003d_ZH_CN { get; set; }

        /// <summary>
        /// 系統預設標題名稱(英文)
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [JsonProperty]
        [Column]
        public string K0dt003d_EN_US { get; set; }

        /// <summary>
        /// 系統預設標題名稱(當地語系)
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [JsonProperty]
        [Column]
        public string K0dt003d_LOCAL { get; set; }

        /// <summary>
        /// 使用此欄位
        /// </summary>
        [DisplayName("使用此欄位")]
        [JsonProperty]
        [Column]
        public bool? K0dt004 { get; set; }

        /// <summary>
        /// 顯示順序
        /// </summary>
        [DisplayName("顯示順序")]
        [JsonProperty]
        [Column]
        public int? K0dt005 { get; set; }

        /// <summary>
        /// RowIndex
        /// </summary>
        [DisplayName("RowIndex")]
        [JsonProperty]
        [Column]
        public int? K0dt006 { get; set; }

        /// <summary>
        /// ColumnIndex
        /// </summary>
        [DisplayName("ColumnIndex")]
        [JsonProperty]
        [Column]
        public int? K0dt007 { get; set; }

        /// <summary>
        /// CellSpan
        /// </summary>
        [DisplayName("CellSpan")]
        [JsonProperty]
        [Column]
        public int? K0dt008 { get; set; }

        /// <summary>
        /// 讀寫控制
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 1)]
        [DisplayName("讀寫控制")]
        [JsonProperty]
        [Column]
        public string K0dt009 { get; set; }

        /// <summary>
        /// 系統預設讀寫控制
        /// </summary>
        [DisplayName("系統預設讀寫控制")]
        [JsonProperty]
        [Column]
        public string K0dt009d { get; set; }

        /// <summary>
        /// 用戶可以變更讀寫控制
        /// </summary>
        [DisplayName("用戶可以變更讀寫控制")]
        [JsonProperty]
        [Column]
        public bool? K0dt009e { get; set; }

        /// <summary>
        /// 必填
        /// </summary>
        [DisplayName("必填")]
        [JsonProperty]
        [Column]
        public bool? K0dt010 { get; set; }

        /// <summary>
        /// 系統設定必填
        /// </summary>
        [DisplayName("系統預設必填")]
        [JsonProperty]
        [Column]
        public bool? K0dt010d { get; set; }

        /// <summary>
        /// 用戶可以變更必填
        /// </summary>
        [DisplayName("用戶可以變更必填")]
        [JsonProperty]
        [Column]
        public bool? K0dt010e { get; set; }

        /// <summary>
        /// 底稿對應欄位
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 10)]
        [DisplayName("底稿對應欄位")]
        [JsonProperty]
        [Column]
        public string K0dt011 { get; set; }

        /// <summary>
        /// 字段資料類型
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 10)]
        [DisplayName("輸入型態")]
        [JsonProperty]
        [Column]
        public string K0dt012 { get; set; }

        /// <summary>
        /// 預設值
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [DisplayName("預設值")]
        [JsonProperty]
        [Column]
        public string K0dt013 { get; set; }

        /// <summary>
        /// 特殊處理符
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [DisplayName("特殊處理符")]
        [JsonProperty]
        [Column]
        public string K0dt014 { get; set; }

        /// <summary>
        /// 開窗選擇符
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [DisplayName("開窗選擇符")]
        [JsonProperty]
        [Column]
        public string K0dt015 { get; set; }

        /// <summary>
        /// 重載資料符
        /// </summary>
        [MaxStringLength(ValidateAt.Edit, 50)]
        [DisplayName("重載資料符")]
        [JsonProperty]
        [Column]
        public string K0dt016 { get; set; }

        /// <summary>
        /// 查詢條件顯示順序
        /// </summary>
        [DisplayName("查詢條件顯示順序")]
        [JsonProperty]
        [Column]
        public int? K0dt020 { get; set; }

        /// <summary>
        /// 是否為畫面必要欄位
        /// </summary>
        [DisplayName("是否為畫面必要欄位")]
        [JsonProperty]
        [Column]
        public bool? K0dt021 { get; set; }

        /// <summary>
        /// 是否為畫面不需要的欄位
        /// </summary>
        [DisplayName("是否為畫面不需要的欄位")]
        [JsonProperty]
        [Column]
        public bool? K0dt022 { get; set; }

        /// <summary>
        /// 直營門市顯示
        /// </summary>
        [DisplayName("直營門市顯示")]
        [JsonProperty]
        [Column]
        public bool? K0dt100 { get; set; }

        /// <summary>
        /// 系統預設直營門市顯示
        /// </summary>
        [DisplayName("系統預設直營門市顯示")]
        [JsonProperty]
        [Column]
        public bool? K0dt100d { get; set; }

        /// <summary>
        /// 用戶可以變更直營門市顯示
        /// </summary>
        [DisplayName("用戶可以變更直營門市顯示")]
        [JsonProperty]
        [Column]
        public bool? K0dt100e { get; set; }

        /// <summary>
        /// 加盟門市顯示
        /// </summary>
        [DisplayName("加盟門市顯示")]
        [JsonProperty]
        [Column]
        public bool? K0dt101 { get; set; }

        /// <summary>
        /// 系統預設加盟門市顯示
        /// </summary>
        [DisplayName("系統預設加盟門市顯示")]
        [JsonProperty]
        [Column]
        public bool? K0dt101d { get; set; }

        /// <summary>
        /// 用戶可以變更加盟門市顯示
        /// </summary>
        [DisplayName("用戶可以變更加盟門市顯示")]
        [JsonProperty]
        [Column]
        public bool? K0dt101e { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        [DisplayName("GUID")]
        [RequiredField(ValidateAt.Add)]
        [JsonProperty]
        [Column]
        public Guid? K0dt800 { get; set; }

        #endregion Columns
    }
}
