/*
 * Builds and returns the column schema for the WPOJSSR table through the fluent builder. The table
 * has 23 columns in all: one leading decimal, ten 10-character text columns and twelve trailing
 * decimals, added in that order.
 */
using Winton.Apos.Model;
using Winton.Core;

namespace Winton.Lanvivex.Model
{
    public class WpojssrBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema schema = DbTableSchema.New().SetTableName("WPOJSSR");
            // Unlike the other schemas here, this table opens with a decimal column rather than a
            // text column.
            schema.AddColumn("JSSR001").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR002").SetTypeNVarChar(10).SetNotNull();
            schema.AddColumn("JSSR003").SetTypeNVarChar(10).SetNotNull();
            // Only JSSR004, JSSR006 and JSSR007 among the text columns may be null, and every
            // other column in this table is not null.
            schema.AddColumn("JSSR004").SetTypeNVarChar(10);
            schema.AddColumn("JSSR005").SetTypeNVarChar(10).SetNotNull();
            schema.AddColumn("JSSR006").SetTypeNVarChar(10);
            schema.AddColumn("JSSR007").SetTypeNVarChar(10);
            schema.AddColumn("JSSR008").SetTypeNVarChar(10).SetNotNull();
            schema.AddColumn("JSSR009").SetTypeNVarChar(10).SetNotNull();
            schema.AddColumn("JSSR010").SetTypeNVarChar(10).SetNotNull();
            schema.AddColumn("JSSR011").SetTypeNVarChar(10).SetNotNull();
            // JSSR012 through JSSR023 repeat the same decimal definition as JSSR001 and are all
            // not null.
            schema.AddColumn("JSSR012").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR013").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR014").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR015").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR016").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR017").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR018").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR019").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR020").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR021").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR022").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();
            schema.AddColumn("JSSR023").SetTypeDecimal(7, 25).SetScale(2).SetNotNull();

            return schema;
        }
    }
}
