/*
 * Maps WBIRT01 rows, ordered by Rt01001, to an Index, a Width and a TemplateId keyed by a Guid Id,
 * and builds a matching column description in GetTableSchema.
 */
using System;
using Winton.Core.MicroOrm;
using Newtonsoft.Json;

using BigInt = System.Int64;
using RawBytes = System.Byte[];

namespace Winton.Core
{
    [TableName("Wbirt01")]
    [KeyField("Id")]
    [OrderBy("Rt01001")]
    public class Wbirt01Model : ActiveRecordBase
    {
        /// <summary>
        /// Column names here are upper case while the attributes use Rt01 names. RT01800 is both
        /// the primary key and the column behind Id, so renaming it in one place means updating the
        /// other.
        /// </summary>
        public static DbTableSchema GetTableSchema()
        {
            var result = DbTableSchema.New().SetTableName("WBIRT01");
            result.AddColumn("RT01001").SetTypeInt().SetNotNull();
            result.AddColumn("RT01002").SetTypeDecimal(7, 25).SetNotNull();
            result.AddColumn("RT01700").SetTypeUniqueidentifier().SetNotNull();
            result.AddColumn("RT01800").SetTypeUniqueidentifier().SetNotNull();
            result.AddPrimaryKey("PK_WBIRT01", "RT01800", true);
            return result;
        }

        [JsonProperty]
        [Column("Rt01001")]
        public int? Index { get; set; }

        [JsonProperty]
        [Column("Rt01002")]
        public decimal? Width { get; set; }

        [JsonProperty]
        [Column("Rt01700")]
        [DisplayName("Guid")]
        public Guid? TemplateId { get; set; }

        [JsonProperty]
        [Column("Rt01800")]
        [DisplayName("Guid")]
        public Guid? Id { get; set; }
    }
}
