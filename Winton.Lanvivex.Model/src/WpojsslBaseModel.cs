/*
 * Builds and returns the column schema for the WPOJSSL table with the same fluent builder, mixing
 * 10-character text columns, one datetime column and two decimal columns.
 */
using Winton.Apos.Model;
using Winton.Core;

namespace Winton.Lanvivex.Model
{
    public class WpojsslBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema schema = DbTableSchema.New().SetTableName("WPOJSSL");
            schema.AddColumn("JSSL001").SetTypeNVarChar(10).SetNotNull();
            schema.AddColumn("JSSL002").SetTypeNVarChar(10).SetNotNull();
            schema.AddColumn("JSSL003").SetTypeNVarChar(10).SetNotNull();
            schema.AddColumn("JSSL004").SetTypeNVarChar(10).SetNotNull();
            schema.AddColumn("JSSL005").SetTypeDatetime().SetNotNull();
            // JSSL006 to JSSL008 and the decimal JSSL009 are the only nullable columns, and
            // JSSL010 is the only decimal declared not null.
            schema.AddColumn("JSSL006").SetTypeNVarChar(10);
            schema.AddColumn("JSSL007").SetTypeNVarChar(10);
            schema.AddColumn("JSSL008").SetTypeNVarChar(10);
            schema.AddColumn("JSSL009").SetTypeDecimal(7, 25).SetScale(2);
            schema.AddColumn("JSSL010").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();

            return schema;
        }
    }
}
