using Newtonsoft.Json;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Rows are ordered and keyed by Gbsj800, the Guid column declared in
    /// GetTableSchema; the table itself only declares GBSJ001 and GBSJ800.
    /// </summary>
    [TableName("Wbigbsj"), OrderBy("Gbsj800"), KeyField("Gbsj800")]
    public class WbigbsjBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBIGBSJ");
            schema.AddColumn("GBSJ001").SetTypeDatetime();
            // GBSJ800 is NOT NULL in the table although the Gbsj800 property is nullable, so a row
            // must get a Guid before it is saved.
            schema.AddColumn("GBSJ800").SetTypeUniqueidentifier().SetNotNull();
            return schema;
        }


        [DisplayName("改版開始時間")]
        [JsonProperty]
        [Column]
        public DateTime? Gbsj001
        {
            get;
            set;
        }
        [DisplayName("Guid")]
        [JsonProperty]
        [Column]
        public Guid? Gbsj800
        {
            get;
            set;
        }
    }

    public class WbigbsjModel : WbigbsjBaseModel
    {
    }
}
