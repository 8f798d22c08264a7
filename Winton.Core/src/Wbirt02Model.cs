/*
 * Maps WBIRT02 rows, ordered by Rt02001, to a Level and a DatasetName under a TemplateId, keyed by
 * the Guid Id stored in RT02800.
 */
using System;
using Winton.Core.MicroOrm;
using Newtonsoft.Json;

using BigInt = System.Int64;
using RawBytes = System.Byte[];

namespace Winton.Core
{
    [TableName("Wbirt02")]
    [KeyField("Id")]
    [OrderBy("Rt02001")]
    public class Wbirt02Model : ActiveRecordBase
    {
        public static DbTableSchema GetTableSchema()
        {
            var result = DbTableSchema.New().SetTableName("WBIRT02");
            // RT02001 is the only column without SetNotNull, so Level may be null in stored rows
            // even though it is the sort column.
            result.AddColumn("RT02001").SetTypeInt();
            // The column definition caps DatasetName at 20 characters.
            result.AddColumn("RT02002").SetTypeNVarChar(20).SetNotNull();
            result.AddColumn("RT02700").SetTypeUniqueidentifier().SetNotNull();
            result.AddColumn("RT02800").SetTypeUniqueidentifier().SetNotNull();
            result.AddPrimaryKey("PK_WBIRT02", "RT02800", true);
            return result;
        }

        [JsonProperty]
        [Column("Rt02001")]
        public int? Level { get; set; }

        [JsonProperty]
        [Column("Rt02002")]
        public string DatasetName { get; set; }

        [JsonProperty]
        [Column("Rt02700")]
        [DisplayName("Guid")]
        public Guid? TemplateId { get; set; }

        [JsonProperty]
        [Column("Rt02800")]
        [DisplayName("Guid")]
        public Guid? Id { get; set; }
    }
}
