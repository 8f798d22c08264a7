/*
 * Describes the WBIJHXH table for schema tooling: the class declares no mapped properties, and its
 * single method builds a four-column definition keyed on two columns.
 */
namespace Winton.Lanvivex.Model
{
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// LANVIVEX Model for Model WbijhxhBaseModel.
    /// </summary>
    public class WbijhxhBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// get table schema
        /// </summary>
        /// <returns>Table Schema</returns>
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIJHXH");
            tableSchema.AddColumn("JHXH001").SetTypeVarChar(4).SetNotNull();
            tableSchema.AddColumn("JHXH002").SetTypeInt().SetNotNull();
            tableSchema.AddColumn("JHXH003").SetTypeInt().SetNotNull();
            tableSchema.AddColumn("JHXH800").SetTypeUniqueidentifier();
            // The key is composite, so a JHXH001 value may repeat as long as each pairing with
            // JHXH002 is distinct; JHXH800 is not part of it.
            tableSchema.AddPrimaryKey("PK_WBIJHXH", "JHXH001, JHXH002", true);
            return tableSchema;
        }
    }
}
