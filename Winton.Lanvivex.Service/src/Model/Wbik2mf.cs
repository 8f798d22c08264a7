/*
 * Looks up WBIK2MF rows by K2MF001 or K2MF050, maps a K2MF001 to its K2MF050 using an already
 * loaded list, and reads one named column of a row. Every static query goes through the Db
 * property. A blank key returns a default value with no query, and a rejected column name returns
 * null with no query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Model;
using Winton.Lanvivex2.Service.Function;


namespace Winton.Lanvivex.Service.Model
{
    public class Wbik2mf : Wbik2mfModel
    {
        public static IDataBase Db
        {
            get
            {
                return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey);
            }
        }

        public static Wbik2mf Find(string k2mf001, bool caseSensitive = true)
        {
            return Find<Wbik2mf>(k2mf001, caseSensitive);
        }

        public static T Find<T>(string k2mf001, bool caseSensitive = true)
        {
            // With caseSensitive false, both sides are upper-cased: the column with UPPER() in SQL
            // and the argument with ToUpper(). So "ab1" matches a stored "AB1".
            var id = caseSensitive ? "K2MF001" : "UPPER(K2MF001)";

            // A null or whitespace key returns default(T), which is null for Wbik2mf, and issues
            // no query.
            return k2mf001.IsNullOrTrimEmpty() ? default(T) : Db.Find<T>($"SELECT * FROM WBIK2MF WHERE {id} = @0", caseSensitive ? k2mf001 : k2mf001.ToUpper());
        }

        public static Wbik2mf FindByFullId(string k2mf050, bool caseSensitive = true)
        {
            return FindByFullId<Wbik2mf>(k2mf050, caseSensitive);
        }

        public static T FindByFullId<T>(string k2mf050, bool caseSensitive = true)
        {
            var id = caseSensitive ? "K2MF050" : "UPPER(K2MF050)";
            return k2mf050.IsNullOrTrimEmpty() ? default(T) : Db.Find<T>($"SELECT * FROM WBIK2MF WHERE {id} = @0", caseSensitive ? k2mf050 : k2mf050.ToUpper());
        }

        /// <summary>
        /// Returns the matching entry's K2mf050 when it is not blank, otherwise returns k2mf001
        /// unchanged. For example, an entry with K2mf001 "A" and K2mf050 "X-A" gives "X-A", while a
        /// blank K2mf050, no matching entry or a null list gives "A".
        /// </summary>
        public static string GetFullId(List<Wbik2mf> wbik2mfs, string k2mf001)
        {
            if (wbik2mfs == null)
            {
                return k2mf001;
            }

            // SingleOrDefault throws InvalidOperationException when more than one entry has the
            // same K2mf001.
            var model = wbik2mfs.SingleOrDefault(f => f.K2mf001 == k2mf001);
            if (model == null)
            {
                return k2mf001;
            }

            return (model.K2mf050.IsNullOrTrimEmpty()) ? k2mf001 : model.K2mf050;
        }

        public bool IsOpen()
        {
            return this.K2mf015.NullToZero() == 1;
        }

        public bool IsArea()
        {
            if (this.K2mf013.HasValue)
            {
                var areaId = this.K2mf013.Value;
            }

            return false;
        }

        /// <summary>
        /// 取得 單號欄位的 Value
        /// </summary>
        public static string GetStringFieldValue(string k2mf001, string field)
        {
            // The column name is concatenated into the SQL text, so only names made of letters,
            // digits and underscores pass. Anything else, null included, returns null before the
            // query.
            if (!Regex.IsMatch(field ?? "", "^[A-Za-z0-9_]+$"))
            {
                return null;
            }

            // ISNULL turns a NULL column value into an empty string, so a matched row with no
            // value gives "" rather than null.
            var value = Db.ExecuteScalar<string>(@"
SELECT ISNULL(" + field + @", '')
  FROM WBIK2MF
 WHERE K2MF001=@0", k2mf001);

            return value;
        }

        /// <summary>
        /// 取得 單號欄位的 Value
        /// </summary>
        public static decimal? GetDecimalFieldValue(string k2mf001, string field)
        {
            if (!Regex.IsMatch(field ?? "", "^[A-Za-z0-9_]+$"))
            {
                return null;
            }

            // ISNULL maps a NULL column to 0 here, where the string variant gives "".
            var value = Db.ExecuteScalar<decimal?>(@"
SELECT ISNULL(" + field + @", 0)
  FROM WBIK2MF
 WHERE K2MF001=@0", k2mf001);

            return value;
        }
    }
}
