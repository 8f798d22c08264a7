/*
 * Describes the WBIK5MF table for creation. Two required text columns together form the primary
 * key, so each pair appears once, and a GUID column is filled by newid() when omitted. No mapped
 * properties are declared.
 */
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
    public class Wbik5mfBaseModel : LanvivexActiveRecord, ICustTableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema table = DbTableSchema.New().SetTableName("WBIK5MF");
            table.AddColumn("K5MF001").SetTypeVarChar(12).SetNotNull();
            table.AddColumn("K5MF002").SetTypeVarChar(20).SetNotNull();
            table.AddColumn("K5MF800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
            table.AddPrimaryKey("PK_WBIK5MF", "K5MF001, K5MF002", true);
            return table;
        }
    }
}
