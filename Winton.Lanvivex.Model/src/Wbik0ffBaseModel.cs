/*
 * Maps the WBIK0FF table, keyed by a single text column, to an active-record model. GetTableSchema
 * describes three columns and the primary key. The properties hold each row's values with
 * required-field, label and JSON attributes.
 */
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// KeyField and OrderBy both name K0ff001, so rows come back sorted by their key.
    /// </summary>
    [TableName("Wbik0ff")]
    [KeyField("K0ff001")]
    [OrderBy("K0ff001")]
    public class Wbik0ffBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        #region Schema
        public DbTableSchema GetTableSchema()
        {
            var tableSchema = DbTableSchema.New().SetTableName("WBIK0FF");
            // The key is the only NotNull column. The other two columns are nullable NVarChar,
            // although K0ff002 must still be given on both add and edit because of its combined
            // RequiredField flags.
            tableSchema.AddColumn("K0FF001").SetTypeVarChar(15).SetNotNull();
            tableSchema.AddColumn("K0FF002").SetTypeNVarChar(50);
            tableSchema.AddColumn("K0FF003").SetTypeNVarChar(300);
            // The primary key covers only K0FF001, matching the KeyField attribute.
            tableSchema.AddPrimaryKey("PK_WBIK0FF", "K0FF001",
                true);

            return tableSchema;
        }
        #endregion

        #region Columns
        /// <summary>
        /// 功能代號
        /// </summary>
        [DisplayName("功能代號")]
        [RequiredField(ValidateAt.Add)]
        [JsonProperty]
        [Column]
        public string K0ff001 { get; set; }

        /// <summary>
        /// 功能名稱
        /// </summary>
        [DisplayName("功能名稱")]
        [RequiredField(ValidateAt.Add | ValidateAt.Edit)]
        [JsonProperty]
        [Column]
        public string K0ff002 { get; set; }

        /// <summary>
        /// 功能說明
        /// </summary>
        [DisplayName("功能說明")]
        [JsonProperty]
        [Column]
        public string K0ff003 { get; set; }

        #endregion Columns
    }
}
