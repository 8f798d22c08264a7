/*
 * Describes table WPOJSRH through a schema built in code rather than through column attributes,
 * with six not-null columns: a 12-character text, a date-time and four decimals.
 */
using Winton.Core.MicroOrm;
using Winton.Core;
using Winton.Apos.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Model
{
    public class WpojsrhBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
			DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WPOJSRH");
			tableSchema.AddColumn("JSRH001").SetTypeNVarChar(12).SetNotNull();
			tableSchema.AddColumn("JSRH002").SetTypeDatetime().SetNotNull();
			// The four decimal columns are set up identically, each with scale 2, so each keeps
			// two decimal places.
			tableSchema.AddColumn("JSRH003").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
			tableSchema.AddColumn("JSRH004").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
			tableSchema.AddColumn("JSRH005").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
			tableSchema.AddColumn("JSRH006").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();

            return tableSchema;
        }
	}
}
