/*
 * Reads WBISUPL supplier rows through Db and turns SUPL013 and SUPL014 codes into text with
 * Resource.Msg.Get. A lookup by a blank SUPL001 returns default(T) without a query. Both
 * translators return an empty string for any code they do not list.
 */
using System.Collections.Generic;
using Winton.Core.MicroOrm;
using Winton.Core;
using Winton.Lanvivex.Model;
using Resource = Winton.Lanvivex.Resource;
using System.Linq;

namespace Winton.Lanvivex.Service.Model
{
    public class Wbisupl : WbisuplModel
    {
        public static IDataBase Db
        {
            get
            {
                return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey);
            }
        }

        public static Wbisupl Find(string supl001)
        {
            return Find<Wbisupl>(supl001);
        }

        public static T Find<T>(string supl001)
        {
            return supl001.IsNullOrTrimEmpty() ? default(T) : Db.Find<T>(new { supl001 = supl001 });
        }

        public static List<Wbisupl> All()
        {
            return All<Wbisupl>();
        }

        public static List<T> All<T>()
        {
            // An empty condition object is passed, so no column filter is added.
            return Db.Where<T>(new { });
        }

        public static List<Wbisupl> GetReturnSupls()
        {
            var sql = new Sql();
            // Only these two columns are selected, so the other properties of the returned objects
            // are not filled from the query.
            sql.Select("SUPL001,SUPL002");
            sql.From("WBISUPL");
            sql.OrderBy("SUPL001");
            return Db.Where<Wbisupl>(sql);
        }

        /// <summary>
        /// 取得稅別的翻譯文字
        /// </summary>
        public static string GetSupl013Translation(bool? isWebPos, string supl013)
        {
            // Codes "1" and "2" pick a different message key when isWebPos.IsTrue() holds, and "4"
            // ignores isWebPos. "3", null and unknown codes fall to default and give "", since a
            // null switch value matches no case label.
            switch (supl013)
            {
                case "1":
                    return (isWebPos.IsTrue()) ? Resource.Msg.Get("增值稅普通發票") : Resource.Msg.Get("應稅內含");
                case "2":
                    return (isWebPos.IsTrue()) ? Resource.Msg.Get("增值稅專用發票") : Resource.Msg.Get("應稅外加");
                case "4":
                    return Resource.Msg.Get("免稅");
                default:
                    return "";
            }
        }

        /// <summary>
        /// 取得發票聯式的翻譯文字
        /// </summary>
        public static string GetSupl014Translation(string supl014)
        {
            // Each code from "1" to "7" maps to one message key; any other value, null included,
            // gives "".
            switch (supl014)
            {
                case "1":
                    return Resource.Msg.Get("二聯式");
                case "2":
                    return Resource.Msg.Get("三聯式");
                case "3":
                    return Resource.Msg.Get("二聯式收銀機發票");
                case "4":
                    return Resource.Msg.Get("三聯式收銀機發票");
                case "5":
                    return Resource.Msg.Get("電子計算機發票");
                case "6":
                    return Resource.Msg.Get("免用統一發票");
                case "7":
                    return Resource.Msg.Get("電子發票");
                default:
                    return "";
            }
        }
    }
}
