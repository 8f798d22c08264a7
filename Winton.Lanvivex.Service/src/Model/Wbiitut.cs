/*
 * Reads WBIITUT rows through a database handle that is fetched from DataBaseCache under
 * ActiveRecord.DbCacheKey on every access. Rows can be found by the two-part key ITUT001/ITUT002.
 * They can also be listed through a join on WBIK0IT that Wbik3mf.JoinEnabledVersion narrows to an
 * enabled version, or fetched for a list of ITUT001 values in parameterized IN queries of at most
 * 100 values each.
 */
using System;
using System.Collections.Generic;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Service.Pcl;
using Winton.Lanvivex2.Service.Function;
using Winton.Lanvivex.Resource;
using System.Linq;

namespace Winton.Lanvivex.Service.Model
{
    public class Wbiitut : WbiitutModel
    {
        /// <summary>
        /// The handle is not kept in a field: each read of Db calls GetDbAndOpen again.
        /// </summary>
        public static IDataBase Db
        {
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }

        public static Wbiitut Find(string itut001, string itut002)
        {
            return Find<Wbiitut>(itut001, itut002);
        }

        /// <summary>
        /// Matches on both key columns; the type parameter lets callers map the row into a derived
        /// or wider type.
        /// </summary>
        public static T Find<T>(string itut001, string itut002)
        {
            return Db.Find<T>(new { ITUT001 = itut001, ITUT002 = itut002 });
        }

        #region 啟用 GetEnabledUnits
        /// <summary>
        /// 取啟用的單位
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="k3mf000"></param>
        /// <param name="addSqlWhere">要與三個JOIN表一起做查詢時指定這個</param>
        /// <returns></returns>
        public static List<Wbiitut> GetEnabledUnits(string storeId, string k3mf000, AddSqlWhere addSqlWhere = null)
        {
            var sql = new Sql();
            // DISTINCT keeps one row per WBIITUT record when several WBIK0IT rows share the same
            // ITUT001.
            sql.Select("DISTINCT WBIITUT.*").From("WBIITUT").InnerJoin("WBIK0IT").On("ITUT001=K0IT001");
            Wbik3mf.JoinEnabledVersion(sql, k3mf000, storeId);

            // The callback runs after the enabled-version join, so the conditions it adds can
            // refer to any of the joined tables.
            if (addSqlWhere != null)
                addSqlWhere(sql);

            sql.OrderBy("ITUT001, ITUT006");

            return Db.Where<Wbiitut>(sql);
        }
        #endregion


        public static List<T> GetWbiItuts<T>(List<string> itut001s) where T : Wbiitut
        {
            // An input list with no items returns a new empty list without querying.
            if (!itut001s.HasItem())
                return new List<T>();

            List<T> wbiItuts = new List<T>();

            // Lists over 100 are split into pages of 100, and each page is queried by a recursive
            // call. Pages are appended in order, so the ITUT001 ordering holds only within each
            // page.
            if (itut001s.Count > 100)
            {
                var page = Math.Ceiling(itut001s.Count / 100.0);
                for (int i = 0; i < page; i++)
                {
                    var skip = i * 100;
                    // With 250 ids there are 3 pages: i=0 and i=1 take 100 each, and i=2 computes
                    // 300-250>0, so it takes 250-200=50.
                    var take = (i + 1) * 100 - itut001s.Count > 0 ? itut001s.Count - skip : 100;
                    wbiItuts.AddRange(GetWbiItuts<T>(itut001s.GetRange(skip, take)));
                }
            }
            else
            {
                var parameters = itut001s.Cast<object>().ToArray();
                // Placeholders @0..@n-1 match the parameters array by position; for example, three
                // ids give IN (@0,@1,@2).
                var placeholders = string.Join(",", itut001s.Select((x, index) => "@" + index));
                var sql = new Sql();
                sql.Select("*")
                   .From("WBIITUT")
                   .Where("ITUT001 IN (" + placeholders + ")", parameters);
                sql.OrderBy("ITUT001, ITUT002");

                wbiItuts = Db.Where<T>(sql);
            }
            return wbiItuts;
        }

        public static List<Wbiitut> GetWbiItuts(List<string> itut001s)
        {
            return GetWbiItuts<Wbiitut>(itut001s);
        }
    }
}
