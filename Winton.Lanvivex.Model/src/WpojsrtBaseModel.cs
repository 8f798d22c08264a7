/*
 * Builds and returns the column schema for the WPOJSRT table through a fluent builder, where each
 * AddColumn call adds one column and the chained setters give it a type and nullability.
 */
using Winton.Apos.Model;
using Winton.Core;

namespace Winton.Lanvivex.Model
{
    public class WpojsrtBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema schema = DbTableSchema.New().SetTableName("WPOJSRT");
            // The first two 12-character text columns are declared not null, while JSRT003 and
            // JSRT004 are left nullable.
            schema.AddColumn("JSRT001").SetTypeNVarChar(12).SetNotNull();
            schema.AddColumn("JSRT002").SetTypeNVarChar(12).SetNotNull();
            schema.AddColumn("JSRT003").SetTypeNVarChar(12);
            schema.AddColumn("JSRT004").SetTypeNVarChar(12);
            schema.AddColumn("JSRT005").SetTypeDatetime().SetNotNull();
            // JSRT006 through JSRT010 share one decimal type and scale setting, and all of them
            // are not null.
            schema.AddColumn("JSRT006").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSRT007").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSRT008").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSRT009").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSRT010").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();

            return schema;
        }
    }
}
