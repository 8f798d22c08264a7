/*
 * Maps rows of table Wbik1ff through mapping attributes and describes the same table in
 * GetTableSchema, so both must name the same three key columns.
 */
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// The key is K1ff000, K1ff001 and K1ff002; the ordering adds K1ff003 after them.
    /// </summary>
    [KeyField("K1ff000,K1ff001,K1ff002")]
    [TableName("Wbik1ff")]
    [OrderBy("K1ff000,K1ff001,K1ff002,K1ff003")]
    public class Wbik1ffBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIK1FF");

            // Both text key columns are 10-character varchar, and all four columns are NOT NULL.
            tableSchema
                .AddColumn("K1FF000")
                .SetTypeVarChar(10)
                .SetNotNull();

            tableSchema
                .AddColumn("K1FF001")
                .SetTypeVarChar(10)
                .SetNotNull();

            tableSchema
                .AddColumn("K1FF002")
                .SetTypeInt()
                .SetNotNull();

            tableSchema
                .AddColumn("K1FF003")
                .SetTypeVarChar(15)
                .SetNotNull();

            tableSchema.AddPrimaryKey(
                "PK_WBIK1FF",
                "K1FF000, K1FF001, K1FF002",
                true);

            return tableSchema;
        }

        [JsonProperty]
        [Column]
        [DisplayName("作業別代號")]
        [RequiredField(ValidateAt.Update)]
        public string K1ff000 { get; set; }

        [Column]
        [JsonProperty]
        [RequiredField(ValidateAt.Update)]
        [DisplayName("欄位代號")]
        public string K1ff001 { get; set; }

        /// <summary>
        /// This int key field is required on insert, while the two text key fields are required on
        /// update.
        /// </summary>
        [Column]
        [RequiredField(ValidateAt.Insert)]
        [DisplayName("佈局環境")]
        [JsonProperty]
        public int? K1ff002 { get; set; }

        /// <summary>
        /// This field is not in the key, and the schema declares it as 15-character varchar.
        /// </summary>
        [Column]
        [DisplayName("功能代號")]
        [JsonProperty]
        public string K1ff003 { get; set; }
    }
}
