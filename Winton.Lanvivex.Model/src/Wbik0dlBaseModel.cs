/*
 * Describes the WBIK0DL table for schema tooling; the class has no mapped properties, and its one
 * method returns a six-column definition whose primary key is a generated identifier column.
 */
namespace Winton.Lanvivex.Model
{
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    /// <summary>
    /// LANVIVEX Model for Model Wbik0dlBaseModel.
    /// </summary>
    public class Wbik0dlBaseModel : LanvivexActiveRecord, ICustTableSchema, ITableSchema, ILanvivexTableSchema
    {
        /// <summary>
        /// get table schema
        /// </summary>
        /// <returns>Table Schema</returns>
        public DbTableSchema GetTableSchema()
        {
            DbTableSchema tableSchema = DbTableSchema.New().SetTableName("WBIK0DL");
            tableSchema.AddColumn("K0DL000").SetTypeVarChar(10).SetNotNull();
            tableSchema.AddColumn("K0DL001").SetTypeVarChar(10).SetNotNull();
            tableSchema.AddColumn("K0DL002").SetTypeVarChar(100);
            tableSchema.AddColumn("K0DL003").SetTypeVarChar(100);
            tableSchema.AddColumn("K0DL004").SetTypeVarChar(1);
            // The newid() default lets SQL Server fill this key when an insert supplies no value,
            // and SetNotNull keeps every row keyed.
            tableSchema.AddColumn("K0DL800").SetTypeUniqueidentifier().SetNotNull().SetDefault("newid()");
            tableSchema.AddPrimaryKey("PK_WBIK0DL", "K0DL800", true);
            return tableSchema;
        }
    }
}
