/*
 * Describes the WPOSALE table as a schema object built in code rather than through column
 * attributes. Each call to GetTableSchema starts a new DbTableSchema and chains type, nullability
 * and default settings per column. SALE001 to SALE005 are NOT NULL. SALE006 to SALE008 get a
 * default. The last two columns are decimals with scale 2.
 */
namespace Winton.Lanvivex.Model
{
    using Winton.Apos.Model;
    using Winton.Core;

    public class WposaleBaseModel : LanvivexActiveRecord, ICustTableSchema
    {
        /// <summary>
        /// 取得資料表欄位詮釋資料
        /// </summary>
        public DbTableSchema GetTableSchema()
        {
            var table = DbTableSchema.New().SetTableName("WPOSALE");

            table.AddColumn("SALE001").SetTypeNVarChar(10).SetNotNull();

            table.AddColumn("SALE002").SetTypeNVarChar(20).SetNotNull();

            table.AddColumn("SALE003").SetTypeNVarChar(12).SetNotNull();

            table.AddColumn("SALE004").SetTypeNVarChar(50).SetNotNull();

            table.AddColumn("SALE005").SetTypeDatetime().SetNotNull();

            table.AddColumn("SALE006").SetTypeNVarChar(10).SetDefault(string.Empty);

            table.AddColumn("SALE007").SetTypeNVarChar(10).SetDefault(string.Empty);

            table.AddColumn("SALE008").SetTypeNVarChar(10).SetDefault(string.Empty);

            table.AddColumn("SALE009").SetTypeDecimal(7, 25).SetScale(2);

            // SALE010 adds NOT NULL and a default given as the string "0", whereas SALE009 gets
            // neither SetNotNull nor SetDefault.
            table.AddColumn("SALE010").SetTypeDecimal(7, 25).SetScale(2).SetNotNull().SetDefault("0");

            return table;
        }
    }
}
