/*
 * Builds a text/value list of bill reasons from WBIYYLB rows filtered by YYLB003.
 */
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Model;
using Winton.Core;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Model
{
    public class Wbiyylb : WbiyylbModel
    {
        public static IDataBase Db
        {
            get
            {
                return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey);
            }
        }

        /// <summary>
        /// 依類別取得單據理由
        /// </summary>
        public static List<TextValueModel> GetBillReasons(string yylb003)
        {
            var wbiyylbs = Db.Where<Wbiyylb>(new { yylb003 = yylb003 });
            var textValues = new List<TextValueModel>();
            // When no row matches, the empty list is still returned, never null.
            if (wbiyylbs.HasItem())
            {
                foreach (var wbiyylb in wbiyylbs)
                {
                    // Yylb002 becomes the displayed text and Yylb001 the value.
                    textValues.Add(new TextValueModel { Text = wbiyylb.Yylb002, Value = wbiyylb.Yylb001 });
                }
            }
            return textValues;
        }
    }
}
