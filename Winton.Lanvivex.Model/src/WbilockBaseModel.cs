/*
 * Describes the WBILOCK table only through GetTableSchema, with LOCK001 alone as its primary key.
 * The class has no table, key or column attributes and no properties, so it supplies a schema but
 * carries no column values.
 */
namespace Winton.Lanvivex.Model
{
    using Winton.Apos.Model;
    using Winton.Core;

    /// <summary>
    /// 鎖定檔<br />
    /// WBILOCK（WBILOCK）<br />
    /// </summary>
    public class WbilockBaseModel : LanvivexActiveRecord, ILanvivexTableSchema
    {
        #region Table Schema

        public DbTableSchema GetTableSchema()
        {
            var schema = DbTableSchema.New().SetTableName("WBILOCK");
            schema.AddColumn("LOCK001").SetTypeVarChar(20).SetNotNull();
            schema.AddColumn("LOCK002").SetTypeVarChar(10);
            schema.AddColumn("LOCK800").SetTypeUniqueidentifier();
            schema.AddPrimaryKey("PK_WBILOCK", "LOCK001", true);
            return schema;
        }

        #endregion
    }
}
