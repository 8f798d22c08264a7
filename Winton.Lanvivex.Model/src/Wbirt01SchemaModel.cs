/*
 * Returns Wbirt01Model's static schema as its own, so schema changes are made in Wbirt01Model.
 */
namespace Winton.Lanvivex.Model
{
    using Winton.Core;
    using Winton.Apos.Model;

    public class Wbirt01SchemaModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            return Wbirt01Model.GetTableSchema();
        }
    }
}
