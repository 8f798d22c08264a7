/*
 * Reads WBIK3MF version rows for a K3MF000 and store, and adds WBIK3MF joins to other queries. The
 * two lookups return a single K3MF005 value. The two Join helpers add an inner join and filters to
 * a caller's Sql, which must already expose K0IT000 and K0IT500, as the WBIK0IT join in Wbipric
 * does.
 */
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Model;
using Winton.Core;

namespace Winton.Lanvivex.Service.Model
{
    public class Wbik3mf : Wbik3mfModel
    {
        public static IDataBase Db
        {
            get
            {
                return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey);
            }
        }

        public static string GetEnabledK3mf005(string k3mf000, string storeId)
        {
            var k3mf005 = Db.ExecuteScalar<string>(@"
SELECT TOP 1 K3MF005
  FROM WBIK3MF
 WHERE K3MF000=@0
    AND K3MF001=@1
    AND K3MF003=1", k3mf000, storeId);

            return k3mf005;
        }

        public static string GetEnabledK3mf005(string k3mf000, string storeId, string k3mf006)
        {
            var k3mf005 = Db.ExecuteScalar<string>(@"
SELECT TOP 1 K3MF005
  FROM WBIK3MF
 WHERE K3MF000=@0
    AND K3MF001=@1
    AND K3MF003=1
    AND K3MF006=@2", k3mf000, storeId, k3mf006);

            return k3mf005;
        }

        public static void JoinEnabledVersion(Sql sql, string k3mf000, string storeId, string k3mf006 = "")
        {
            // Only rows with K3MF003=1 qualify; each Where passes its own argument as @0.
            sql.InnerJoin("WBIK3MF").On("K0IT000=K3MF002 AND K0IT500=K3MF005")
               .Where("K3MF003=1")
               .Where("K3MF000=@0", k3mf000)
               .Where("K3MF001=@0", storeId);
            // A blank k3mf006 adds no filter, so rows with any K3MF006 match.
            if (k3mf006.IsNotNullAndTrimEmpty())
            {
                sql.Where("K3MF006=@0", k3mf006);
            }
        }

        public static void JoinSpecifiedVersion(Sql sql, string k3mf000, string storeId, string k3mf005, string k3mf006 = "")
        {
            // Pins K3MF005 to the given version and leaves out the K3MF003=1 check, so rows
            // failing that check can still join.
            sql.InnerJoin("WBIK3MF").On("K0IT000=K3MF002 AND K0IT500=K3MF005")
                .Where("K3MF005=@0", k3mf005)
                .Where("K3MF000=@0", k3mf000)
                .Where("K3MF001=@0", storeId);
            if (k3mf006.IsNotNullAndTrimEmpty())
            {
                sql.Where("K3MF006=@0", k3mf006);
            }
        }
    }
}
