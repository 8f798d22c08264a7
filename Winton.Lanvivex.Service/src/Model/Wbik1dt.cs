/*
 * Wbik1dt adds database queries on top of the Wbik1dtModel data model and exposes that model
 * through IBillWbik1dt. Static members reach the database through Db, which fetches a connection
 * from DataBaseCache under ActiveRecord.DbCacheKey. GetGroupTitles reads the distinct K1DT004
 * values of WBIK1DT rows for one K1DT700 value, and Find loads a single Wbik1dt by K1dt700 and
 * K1dt001. The explicit interface members hand reads and writes to the same base properties, so
 * one object's state is shared by both views. The nested Field class holds property names as
 * constants for resource setup and binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Apos.Service.Pcl;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;

namespace Winton.Lanvivex.Service.Model
{
    public class Wbik1dt : Wbik1dtModel, IBillWbik1dt
    {
        /// <summary>
        /// 取得資料庫連線
        /// </summary>
        public static IDataBase Db
        {
            // Every read of Db calls DataBaseCache.GetDbAndOpen again with the shared cache key;
            // this class keeps no database reference of its own, so GetGroupTitles and Find each
            // fetch one when they run.
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }


        /// <summary>
        /// Builds a query that keeps only rows whose K1DT700 column equals the argument, even
        /// though the parameter is named k1mf800, and returns their K1DT004 values as strings.
        /// </summary>
        public static List<string> GetGroupTitles(Guid? k1mf800)
        {
            var sql = new Sql();
            // DISTINCT with ORDER BY gives each title once, in sorted order; for example, rows
            // with K1DT004 values "B", "A", "B" yield ["A", "B"].
            sql.Select(@"DISTINCT K1DT004").From("WBIK1DT")
               .Where("K1DT700=@0", k1mf800)
               .OrderBy("K1DT004");

            // Db.Where<string> maps the single selected column into a list of strings, so the
            // result carries no row objects.
            return Db.Where<string>(sql);
        }

        /// <summary>
        /// 尋找單一資料
        /// </summary>
        public static Wbik1dt Find(Guid? k1dt700, string k1dt001)
        {
            // When IsNullOrTrimEmpty is true for k1dt700, Find returns null without querying.
            // Otherwise the anonymous object pairs both keys for Db.Find. k1dt001 is passed
            // through unchecked, so a null or empty k1dt001 still reaches the query.
            return k1dt700.IsNullOrTrimEmpty() ? null : Db.Find<Wbik1dt>(new { k1dt700 = k1dt700, k1dt001 = k1dt001 });
        }


        /// <summary>
        /// This constructor takes no arguments and does nothing beyond the base constructor; it is
        /// the only constructor the class declares.
        /// </summary>
        public Wbik1dt()
        {
        }

        #region IBillWbik1dt members

        /// <summary>
        /// The members below are explicit interface implementations, so they can be reached only
        /// through an IBillWbik1dt reference. Each getter and setter reads or writes the base
        /// property of the same name, so a value set through either view is seen by the other.
        /// </summary>
        string IBillWbik1dt.K1dt001
        {
            get { return base.K1dt001; }
            set { base.K1dt001 = value; }
        }

        string IBillWbik1dt.K1dt002
        {
            get { return base.K1dt002; }
            set { base.K1dt002 = value; }
        }

        string IBillWbik1dt.K1dt003
        {
            get { return base.K1dt003; }
            set { base.K1dt003 = value; }
        }

        string IBillWbik1dt.K1dt003d
        {
            get { return base.K1dt003d; }
            set { base.K1dt003d = value; }
        }

        string IBillWbik1dt.K1dt004
        {
            get { return base.K1dt004; }
            set { base.K1dt004 = value; }
        }

        string IBillWbik1dt.K1dt005
        {
            get { return base.K1dt005; }
            set { base.K1dt005 = value; }
        }

        string IBillWbik1dt.K1dt005d
        {
            get { return base.K1dt005d; }
            set { base.K1dt005d = value; }
        }

        string IBillWbik1dt.K1dt006
        {
            get { return base.K1dt006; }
            set { base.K1dt006 = value; }
        }

        string IBillWbik1dt.K1dt007
        {
            get { return base.K1dt007; }
            set { base.K1dt007 = value; }
        }

        string IBillWbik1dt.K1dt011
        {
            get { return base.K1dt011; }
            set { base.K1dt011 = value; }
        }

        string IBillWbik1dt.K1dt011d
        {
            get { return base.K1dt011d; }
            set { base.K1dt011d = value; }
        }

        /// <summary>
        /// The n-suffixed members are decimal? and sit next to string members with the same number,
        /// such as K1dt011 and K1dt011d.
        /// </summary>
        decimal? IBillWbik1dt.K1dt011n
        {
            get { return base.K1dt011n; }
            set { base.K1dt011n = value; }
        }

        string IBillWbik1dt.K1dt012
        {
            get { return base.K1dt012; }
            set { base.K1dt012 = value; }
        }

        string IBillWbik1dt.K1dt012d
        {
            get { return base.K1dt012d; }
            set { base.K1dt012d = value; }
        }

        decimal? IBillWbik1dt.K1dt012n
        {
            get { return base.K1dt012n; }
            set { base.K1dt012n = value; }
        }

        string IBillWbik1dt.K1dt013
        {
            get { return base.K1dt013; }
            set { base.K1dt013 = value; }
        }

        string IBillWbik1dt.K1dt013d
        {
            get { return base.K1dt013d; }
            set { base.K1dt013d = value; }
        }

        decimal? IBillWbik1dt.K1dt013n
        {
            get { return base.K1dt013n; }
            set { base.K1dt013n = value; }
        }

        /// <summary>
        /// K1dt101 through K1dt110 are all decimal?, and Field exposes only K1dt101 of this group.
        /// </summary>
        decimal? IBillWbik1dt.K1dt101
        {
            get { return base.K1dt101; }
            set { base.K1dt101 = value; }
        }

        decimal? IBillWbik1dt.K1dt102
        {
            get { return base.K1dt102; }
            set { base.K1dt102 = value; }
        }

        decimal? IBillWbik1dt.K1dt103
        {
            get { return base.K1dt103; }
            set { base.K1dt103 = value; }
        }

        decimal? IBillWbik1dt.K1dt104
        {
            get { return base.K1dt104; }
            set { base.K1dt104 = value; }
        }

        decimal? IBillWbik1dt.K1dt105
        {
            get { return base.K1dt105; }
            set { base.K1dt105 = value; }
        }

        decimal? IBillWbik1dt.K1dt106
        {
            get { return base.K1dt106; }
            set { base.K1dt106 = value; }
        }

        decimal? IBillWbik1dt.K1dt107
        {
            get { return base.K1dt107; }
            set { base.K1dt107 = value; }
        }

        decimal? IBillWbik1dt.K1dt108
        {
            get { return base.K1dt108; }
            set { base.K1dt108 = value; }
        }

        decimal? IBillWbik1dt.K1dt109
        {
            get { return base.K1dt109; }
            set { base.K1dt109 = value; }
        }

        decimal? IBillWbik1dt.K1dt110
        {
            get { return base.K1dt110; }
            set { base.K1dt110 = value; }
        }


        decimal? IBillWbik1dt.K1dt201
        {
            get { return base.K1dt201; }
            set { base.K1dt201 = value; }
        }

        decimal? IBillWbik1dt.K1dt202
        {
            get { return base.K1dt202; }
            set { base.K1dt202 = value; }
        }

        decimal? IBillWbik1dt.K1dt203
        {
            get { return base.K1dt203; }
            set { base.K1dt203 = value; }
        }

        decimal? IBillWbik1dt.K1dt204
        {
            get { return base.K1dt204; }
            set { base.K1dt204 = value; }
        }

        decimal? IBillWbik1dt.K1dt301
        {
            get { return base.K1dt301; }
            set { base.K1dt301 = value; }
        }

        /// <summary>
        /// K1dt301 is decimal?, but K1dt302 through K1dt306 are int?, so values assigned through
        /// the interface must already match these types; no conversion takes place here.
        /// </summary>
        int? IBillWbik1dt.K1dt302
        {
            get { return base.K1dt302; }
            set { base.K1dt302 = value; }
        }

        int? IBillWbik1dt.K1dt303
        {
            get { return base.K1dt303; }
            set { base.K1dt303 = value; }
        }

        int? IBillWbik1dt.K1dt304
        {
            get { return base.K1dt304; }
            set { base.K1dt304 = value; }
        }

        int? IBillWbik1dt.K1dt305
        {
            get { return base.K1dt305; }
            set { base.K1dt305 = value; }
        }

        int? IBillWbik1dt.K1dt306
        {
            get { return base.K1dt306; }
            set { base.K1dt306 = value; }
        }

        /// <summary>
        /// K1dt401 through K1dt405 are bool?, so null is a third state alongside true and false.
        /// </summary>
        bool? IBillWbik1dt.K1dt401
        {
            get { return base.K1dt401; }
            set { base.K1dt401 = value; }
        }

        bool? IBillWbik1dt.K1dt402
        {
            get { return base.K1dt402; }
            set { base.K1dt402 = value; }
        }

        bool? IBillWbik1dt.K1dt403
        {
            get { return base.K1dt403; }
            set { base.K1dt403 = value; }
        }

        bool? IBillWbik1dt.K1dt404
        {
            get { return base.K1dt404; }
            set { base.K1dt404 = value; }
        }

        bool? IBillWbik1dt.K1dt405
        {
            get { return base.K1dt405; }
            set { base.K1dt405 = value; }
        }

        /// <summary>
        /// K1dt501 through K1dt508 are plain string pass-throughs with no trimming or length
        /// checks.
        /// </summary>
        string IBillWbik1dt.K1dt501
        {
            get { return base.K1dt501; }
            set { base.K1dt501 = value; }
        }

        string IBillWbik1dt.K1dt502
        {
            get { return base.K1dt502; }
            set { base.K1dt502 = value; }
        }

        string IBillWbik1dt.K1dt503
        {
            get { return base.K1dt503; }
            set { base.K1dt503 = value; }
        }

        string IBillWbik1dt.K1dt504
        {
            get { return base.K1dt504; }
            set { base.K1dt504 = value; }
        }

        string IBillWbik1dt.K1dt505
        {
            get { return base.K1dt505; }
            set { base.K1dt505 = value; }
        }

        string IBillWbik1dt.K1dt506
        {
            get { return base.K1dt506; }
            set { base.K1dt506 = value; }
        }

        string IBillWbik1dt.K1dt507
        {
            get { return base.K1dt507; }
            set { base.K1dt507 = value; }
        }

        string IBillWbik1dt.K1dt508
        {
            get { return base.K1dt508; }
            set { base.K1dt508 = value; }
        }
        Guid? IBillWbik1dt.K1dt601
        {
            get { return base.K1dt601; }
            set { base.K1dt601 = value; }
        }

        Guid? IBillWbik1dt.K1dt602
        {
            get { return base.K1dt602; }
            set { base.K1dt602 = value; }
        }

        Guid? IBillWbik1dt.K1dt603
        {
            get { return base.K1dt603; }
            set { base.K1dt603 = value; }
        }

        /// <summary>
        /// K1dt700 is the property for the K1DT700 column that Find keys on and that GetGroupTitles
        /// filters by.
        /// </summary>
        Guid? IBillWbik1dt.K1dt700
        {
            get { return base.K1dt700; }
            set { base.K1dt700 = value; }
        }

        /// <summary>
        /// K1dt701 through K1dt704 are DateTime? and are stored as given; this code applies no time
        /// zone or default.
        /// </summary>
        DateTime? IBillWbik1dt.K1dt701
        {
            get { return base.K1dt701; }
            set { base.K1dt701 = value; }
        }

        DateTime? IBillWbik1dt.K1dt702
        {
            get { return base.K1dt702; }
            set { base.K1dt702 = value; }
        }

        DateTime? IBillWbik1dt.K1dt703
        {
            get { return base.K1dt703; }
            set { base.K1dt703 = value; }
        }

        DateTime? IBillWbik1dt.K1dt704
        {
            get { return base.K1dt704; }
            set { base.K1dt704 = value; }
        }

        Guid? IBillWbik1dt.K1dt800
        {
            get { return base.K1dt800; }
            set { base.K1dt800 = value; }
        }

        /// <summary>
        /// Through the interface HasProductPicture is read-only, so a caller holding only an
        /// IBillWbik1dt cannot change it and must go through the model type instead.
        /// </summary>
        bool? IBillWbik1dt.HasProductPicture
        {
            get { return base.HasProductPicture; }
        }
        /// <summary>
        /// Imge004 has a different prefix from the K1dt members but is forwarded to the base in the
        /// same way.
        /// </summary>
        int? IBillWbik1dt.Imge004
        {
            get { return base.Imge004; }
            set { base.Imge004 = value; }
        }
        
        /// <summary>
        /// HasProductDesc, unlike HasProductPicture, has a setter through the interface.
        /// </summary>
        bool? IBillWbik1dt.HasProductDesc
        {
            get { return base.HasProductDesc; }
            set { base.HasProductDesc = value; }
        }
        #endregion

        /// <summary>
        /// 欄位名稱, 給資源設定與綁定使用
        /// </summary>
        public static class Field
        {
            /// <summary>
            /// nameof yields the property name as a compile-time string, so K1dt002 holds
            /// "K1dt002", and renaming the model property updates or breaks this constant at
            /// compile time rather than at run time.
            /// </summary>
            public const string K1dt002 = nameof(Wbik1dtModel.K1dt002);
            public const string K1dt005 = nameof(Wbik1dtModel.K1dt005);
            public const string K1dt011 = nameof(Wbik1dtModel.K1dt011);
            public const string K1dt011d = nameof(Wbik1dtModel.K1dt011d);
            public const string K1dt011n = nameof(Wbik1dtModel.K1dt011n);
            public const string K1dt012 = nameof(Wbik1dtModel.K1dt012);
            public const string K1dt012d = nameof(Wbik1dtModel.K1dt012d);
            public const string K1dt012n = nameof(Wbik1dtModel.K1dt012n);
            public const string K1dt013 = nameof(Wbik1dtModel.K1dt013);
            public const string K1dt013d = nameof(Wbik1dtModel.K1dt013d);
            public const string K1dt013n = nameof(Wbik1dtModel.K1dt013n);
            public const string K1dt101 = nameof(Wbik1dtModel.K1dt101);
            /// <summary>
            /// Field lists only some of the model properties; other properties have no constant
            /// here and must be named directly.
            /// </summary>
            public const string K1dt401 = nameof(Wbik1dtModel.K1dt401);
        }
    }
}
