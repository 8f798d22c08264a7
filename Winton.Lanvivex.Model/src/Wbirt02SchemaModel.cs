/*
 * Returns Wbirt02Model's static schema as its own, so schema changes are made in Wbirt02Model.
 */
namespace Winton.Lanvivex.Model
{
    using Winton.Core;
    using Winton.Apos.Model;

    public class Wbirt02SchemaModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            return Wbirt02Model.GetTableSchema();
        }
    }
}
