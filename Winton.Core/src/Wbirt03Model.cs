/*
 * Maps WBIRT03 rows, each tying a ReportId and a TemplateId to an Index position, a GroupFieldsStr
 * text and an IsNewPage setting. Rows are keyed by Id and ordered by Rt03001.
 */
using System;
using Winton.Core.MicroOrm;
using Newtonsoft.Json;

using BigInt = System.Int64;
using RawBytes = System.Byte[];

namespace Winton.Core
{
    [TableName("Wbirt03")]
    [KeyField("Id")]
    [OrderBy("Rt03001")]
    public class Wbirt03Model : ActiveRecordBase
    {
        public static DbTableSchema GetTableSchema()
        {
            var result = DbTableSchema.New().SetTableName("WBIRT03");
            // RT03000 comes first in the column list but is not the key; RT03800 is the primary
            // key.
            result.AddColumn("RT03000").SetTypeUniqueidentifier().SetNotNull();
            result.AddColumn("RT03001").SetTypeInt().SetNotNull();
            result.AddColumn("RT03002").SetTypeNVarChar(250).SetNotNull();
            result.AddColumn("RT03003").SetTypeInt();
            result.AddColumn("RT03700").SetTypeUniqueidentifier().SetNotNull();
            result.AddColumn("RT03800").SetTypeUniqueidentifier().SetNotNull();
            result.AddPrimaryKey("PK_WBIRT03", "RT03800", true);
            return result;
        }

        [JsonProperty]
        [Column("Rt03000")]
        [DisplayName("Guid")]
        public Guid? ReportId { get; set; }

        [JsonProperty]
        [Column("Rt03001")]
        public int? Index { get; set; }

        /// <summary>
        /// Kept as one nvarchar(250) string.
        /// </summary>
        [JsonProperty]
        [Column("Rt03002")]
        public string GroupFieldsStr { get; set; }

        /// <summary>
        /// Stored as a nullable int rather than a bool, and RT03003 is a nullable column, so
        /// readers must handle null as well as the numeric values.
        /// </summary>
        [JsonProperty]
        [Column("Rt03003")]
        public int? IsNewPage { get; set; }

        [JsonProperty]
        [Column("Rt03700")]
        [DisplayName("Guid")]
        public Guid? TemplateId { get; set; }

        [JsonProperty]
        [Column("Rt03800")]
        [DisplayName("Guid")]
        public Guid? Id { get; set; }
    }
}
