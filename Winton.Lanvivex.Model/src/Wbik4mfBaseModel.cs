/*
 * Describes the WBIK4MF table for creation. It has a required 20-character column K4MF000 as
 * primary key, integer, date and one-character columns, a GUID filled by newid() when an insert
 * omits it, and two varchar/datetime pairs numbered 996 to 999. The class declares no mapped
 * properties and no table attributes.
 */
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Model
{
    public class Wbik4mfBaseModel : LanvivexActiveRecord, ICustTableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema table = DbTableSchema.New().SetTableName("WBIK4MF");
            table.AddColumn("K4MF000").SetTypeVarChar(20).SetNotNull();
            table.AddColumn("K4MF001").SetTypeInt();
            table.AddColumn("K4MF002").SetTypeDatetime();
            table.AddColumn("K4MF003").SetTypeDatetime();
            table.AddColumn("K4MF004").SetTypeInt();
            table.AddColumn("K4MF005").SetTypeVarChar(1);
            table.AddColumn("K4MF800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
            table.AddColumn("K4MF996").SetTypeVarChar(20);
            table.AddColumn("K4MF997").SetTypeDatetime();
            table.AddColumn("K4MF998").SetTypeVarChar(20);
            table.AddColumn("K4MF999").SetTypeDatetime();
            table.AddPrimaryKey("PK_WBIK4MF", "K4MF000", true);
            return table;
        }
    }
}
