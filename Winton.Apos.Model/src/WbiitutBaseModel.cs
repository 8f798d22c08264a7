using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Apos.Model
{
    /// <summary>
    /// KeyField names Itut001 and Itut002, matching the primary key, so one item may
    /// have several units.
    /// </summary>
    [TableName("Wbiitut"), KeyField(nameof(Itut001) + "," + nameof(Itut002)), OrderBy("Itut001, Itut006")]
    public class WbiitutBaseModel : LanvivexActiveRecord, ICustTableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// 取得自訂 table schema
        /// </summary>
        /// <returns>回傳 table schema</returns>
        public DbTableSchema GetTableSchema()
        {
            // Unit conversion table per item; ordering is by item then ratio.
            var schema = DbTableSchema.New()
                .SetTableName("WBIITUT");

            schema.AddColumn("ITUT001").SetTypeVarChar(20).SetNotNull(); // 料件品號
            // Column allows 12 characters, but validation caps the property at 6 to match the ERP
            // unit length.
            schema.AddColumn("ITUT002").SetTypeVarChar(12).SetNotNull(); // 單位代號
            schema.AddColumn("ITUT003").SetTypeVarChar(10).SetNotNull(); // 單位名稱
            // Numerator and denominator are nullable ints; nothing here rejects a zero
            // denominator.
            schema.AddColumn("ITUT004").SetTypeInt(); // 換算分子
            schema.AddColumn("ITUT005").SetTypeInt(); // 換算分母
            // Ratio is stored separately and is not derived here from numerator and denominator.
            schema.AddColumn("ITUT006").SetTypeDecimal(7, 25); // 換算比率

            // Primary key
            schema.AddPrimaryKey("PK_WBIITUT", "ITUT001, ITUT002", true);

            return schema;
        }
        #region Fields

        /// <summary>
        /// ITUT001
        /// </summary>
        [Column, JsonProperty, DisplayName("品號"), RequiredField(ValidateAt.Insert), MaxStringLength(ValidateAt.Update, 20)]
        public string Itut001 { get; set; }

        /// <summary>
        /// ITUT002
        /// </summary>
        [Column, JsonProperty, DisplayName("單位代號"), MaxStringLength(ValidateAt.Update, 6)]
        public string Itut002 { get; set; }

        /// <summary>
        /// ITUT003
        /// </summary>
        [Column, JsonProperty, DisplayName("單位名稱"), MaxStringLength(ValidateAt.Update, 10)]
        public string Itut003 { get; set; }

        /// <summary>
        /// ITUT004
        /// </summary>
        [Column, JsonProperty, DisplayName("換算分子")]
        public int? Itut004 { get; set; }

        /// <summary>
        /// ITUT005
        /// </summary>
        [Column, JsonProperty, DisplayName("換算分母")]
        public int? Itut005 { get; set; }

        /// <summary>
        /// ITUT006
        /// </summary>
        [Column, JsonProperty, DisplayName("換算比率")]
        public decimal? Itut006 { get; set; }

        #endregion Fields
    }
}
