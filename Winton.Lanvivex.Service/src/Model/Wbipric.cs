/*
 * Loads WBIPRIC price rows for a list of PRIC001 codes. Only items whose WBIK0IT row matches a
 * WBIK3MF version for the bill and store are returned. A list of more than 100 codes is split into
 * chunks of 100, and the method re-enters itself once per chunk, as Wbik7mf.GetWbik7mfs does.
 */
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Model;
using Winton.Core;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Model
{
    public class Wbipric : WbipricModel
    {
        public static IDataBase Db
        {
            get
            {
                return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey);
            }
        }

        public static List<Wbipric> GetWbiprics(List<string> pric001s, bool isNew, string storeId, string billId, string k3mf005)
        {
            if (!pric001s.HasItem())
            {
                return new List<Wbipric>();
            }

            var wbiprics = new List<Wbipric>();

            if (pric001s.Count > 100)
            {
                var queryTimes = System.Math.Ceiling(pric001s.Count / 100.0);

                for (var queryTime = 0; queryTime < queryTimes; queryTime++)
                {
                    var tmpFirstCount = queryTime * 100;
                    var tmpRestCounrt = ((queryTime + 1) * 100 - pric001s.Count > 0) ? pric001s.Count - tmpFirstCount : 100;

                    wbiprics.AddRange(GetWbiprics(pric001s.GetRange(tmpFirstCount, tmpRestCounrt), isNew, storeId, billId, k3mf005));
                }
            }
            else
            {
                var sql = new Sql();
                // Only PRIC001, PRIC002 and PRIC003 are selected, so the other properties of the
                // returned objects are not filled from the query.
                sql.Select("PRIC001, PRIC002, PRIC003")
                   .From("WBIPRIC")
                   .InnerJoin("WBIK0IT").On("K0IT001=PRIC001 AND K0IT000=PRIC000 AND K0IT500=PRIC500");

                // A new bill uses the enabled version and ignores k3mf005, while an existing bill
                // is pinned to k3mf005; in both cases billId is passed as K3MF000.
                if (isNew)
                {
                    Wbik3mf.JoinEnabledVersion(sql, billId, storeId);
                }
                else
                {
                    Wbik3mf.JoinSpecifiedVersion(sql, billId, storeId, k3mf005);
                }

                // SqlInString builds the IN list from the current list, which holds at most 100
                // codes at this point.
                sql.Where("PRIC001 IN (" + pric001s.SqlInString() + ")")
                    .OrderBy("PRIC001, PRIC002");

                wbiprics = Db.Where<Wbipric>(sql);
            }

            return wbiprics;
        }
    }
}
