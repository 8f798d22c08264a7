/*
 * Queries active WBIK7MF rows for a store and date, and classifies each row by comparing K7MF006
 * with the FREE, BUY_TOGETHER and PROMO codes. GetWbik7mfs takes a list of K7MF004 codes, splits
 * it into chunks of at most 100 and calls itself once per chunk. Each chunk query also reads the
 * image column from WBWIMGE. GetBuyTogetherConfigs builds on GetSelectAllSql, and callers add
 * conditions to that query through an AddSqlWhere callback.
 */
using System;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Model;
using Winton.Lanvivex2.Service.Function;
using System.Collections.Generic;
using Newtonsoft.Json;
using Winton.Core;

namespace Winton.Lanvivex.Service.Model
{
    public class Wbik7mf : Wbik7mfModel
    {
        public static new IDataBase Db
        {
            get
            {
                return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey);
            }
        }

        public const int FREE = 1;
        public const int BUY_TOGETHER = 2;
        public const int PROMO = 3;

        /// <summary>
        /// 一般促銷
        /// </summary>
        public static List<Wbik7mf> GetWbik7mfs(string storeId, List<string> k7mf004s, DateTime date, int? k7mf006 = null)
        {
            // A null or empty list returns a new empty list without querying.
            if (!k7mf004s.HasItem())
            {
                return new List<Wbik7mf>();
            }

            var wbik7mfs = new List<Wbik7mf>();

            if (k7mf004s.Count > 100)
            {
                // Example: 250 codes give Ceiling(2.5) = 3 chunks, covering positions 0-99,
                // 100-199 and 200-249; the last chunk is cut to 250 - 200 = 50 codes. A list of
                // exactly 100 skips this branch and runs a single query.
                var queryTimes = Math.Ceiling(k7mf004s.Count / 100.0);

                for (var queryTime = 0; queryTime < queryTimes; queryTime++)
                {
                    var tmpFirstCount = queryTime * 100;
                    var tmpRestCounrt = ((queryTime + 1) * 100 - k7mf004s.Count > 0) ? k7mf004s.Count - tmpFirstCount : 100;

                    wbik7mfs.AddRange(GetWbik7mfs(storeId, k7mf004s.GetRange(tmpFirstCount, tmpRestCounrt), date, k7mf006));
                }
            }
            else
            {
                var sql = new Sql();
                // The date filter treats a NULL K7MF014 as 2099/12/31, so a row with no end date
                // stays in range from K7MF013 onward.
                sql.Select("WBIK7MF.*, IMGE004")
                   .From("WBIK7MF")
                   .LeftJoin("WBWIMGE").On("IMGE001=K7MF007")
                   .Where(@"
K7MF003=@0
AND K7MF015=1
AND @1 BETWEEN K7MF013 AND ISNULL(K7MF014, '2099/12/31')
AND K7MF004 IN (" + k7mf004s.SqlInString() + ")", storeId, date);
                if (k7mf006.HasValue)
                {
                    sql.Where("K7MF006=@0", k7mf006);
                }
                sql.OrderBy("K7MF006, K7MF004, K7MF005 DESC");  // 先依 Type 再依 單號

                wbik7mfs = Db.Where<Wbik7mf>(sql);
            }

            return wbik7mfs;
        }     

        public static List<Wbik7mf> GetBuyTogetherConfigs(string storeId, DateTime date)
        {
            var sql = GetSelectAllSql(storeId, date, subsql =>
            {
                // 2 is the same code as BUY_TOGETHER.
                subsql.Where("K7MF006=2"); //買一送一
            });

            return Db.Where<Wbik7mf>(sql);
        }

        public static Sql GetSelectAllSql(string storeId, DateTime date, AddSqlWhere where)
        {
            var sql = new Sql();
            sql.Select("*")
               .From("WBIK7MF")
               .Where(@"
K7MF003=@0
AND K7MF015=1
AND @1 BETWEEN K7MF013 AND ISNULL(K7MF014, '2099/12/31')", storeId, date);
            // The callback runs after the base filter and before OrderBy, so it can add
            // conditions, but the ordering is set afterwards and stays fixed.
            if(where != null)
            {
                where(sql);
            }            
            sql.OrderBy("K7MF004, K7MF005 DESC");

            return sql;
        }

        public bool IsFree()
        {
            return this.K7mf006.NullToZero() == FREE;
        }

        public bool IsBuyTogether()
        {
            return this.K7mf006.NullToZero() == BUY_TOGETHER;
        }

        public bool IsPromo()
        {
            return this.K7mf006.NullToZero() == PROMO;
        }

        //取得商品圖
        [JsonProperty]
        [ResultColumn]
        public int? Imge004 { get; set; }

        [JsonProperty]
        public bool? HasProductPicture
        {
            get
            {
                // Imge004 is null, for example, when the left join in GetWbik7mfs finds no WBWIMGE
                // row for K7MF007, and then this returns false.
                return this.Imge004 != null;
            }
        }
    }
}
