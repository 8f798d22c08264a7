/*
 * Reads and writes bill header rows in WBIK1MF. Static finders load a row by K1MF000 plus K1MF100,
 * by those plus K1MF001, or by K1MF800. Instance and static helpers read the WBIK1DT detail rows
 * whose K1DT700 equals K1MF800. The display flags are computed from K1mf006 and K1mf007 and tell a
 * client which edit, commit and delete actions to offer. The Before* hooks fill in numbering and
 * audit columns and write a WBIK0LG log row before handing over to the base class, and
 * CancelK1mf006 logs its own change after a direct SQL update; every query goes through the static
 * Db property.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Resource;
using Winton.Lanvivex.Service.Pcl;

namespace Winton.Lanvivex.Service.Model
{
    public class Wbik1mf : Wbik1mfModel, IBillWbik1mf, IBillStatus, IBillDisplayCommand
    {
        /// <summary>
        /// Accepts either "*" or a comma-separated list of tokens made only of word characters,
        /// dots and square brackets, e.g. "K1MF000, K1MF100" or "[K1MF100]". Anything with a space
        /// inside a token, such as "K1MF000 AS X", or with parentheses or quotes fails.
        /// Find&lt;T&gt; splices only text that passes this pattern into its SELECT list.
        /// </summary>
        private static readonly Regex ColumnListPattern = new Regex(@"^\s*(\*|[\w\.\[\]]+)(\s*,\s*[\w\.\[\]]+)*\s*$");

        /// <summary>
        /// Same token rule as ColumnListPattern but for exactly one column, with optional
        /// surrounding whitespace; used by IsSafeField before a field name is spliced into SQL.
        /// </summary>
        private static readonly Regex FieldPattern = new Regex(@"^\s*[\w\.\[\]]+\s*$");

        #region 屬性

        public static IDataBase Db
        {
            // Calls DataBaseCache.GetDbAndOpen with ActiveRecord.DbCacheKey on every access, so
            // each query below fetches the database object afresh through this getter.
            get { return DataBaseCache.GetDbAndOpen(ActiveRecord.DbCacheKey); }
        }
        #endregion

        #region IBillStatus 成員

        [JsonProperty]
        public int? BillState { get; set; }

        [JsonProperty]
        public string BillStateName { get; set; }

        [JsonProperty]
        public string BillStateShortName { get; set; }

        /// <summary>
        /// The bill's attachments: those stored (Pict001) and those newly uploaded (IsNewFile).
        /// </summary>
        [JsonProperty]
        public List<Winton.Apos.Service.Pcl.Function.BillUploadImageModel> Upload1s { get; set; }

        /// <summary>
        /// The JsonProperty read-only flags below are derived from K1mf006 and K1mf007 and are
        /// never stored; here confirmation is needed exactly when K1mf007 has no value.
        /// </summary>
        [JsonProperty]
        public virtual bool IsNeedDeleteConfirmation
        {
            get { return !K1mf007.HasValue; }
        }

        [JsonProperty]
        public virtual bool IsEditable
        {
            // If K1mf006 is true, the bill is editable only while K1mf007 is null; if K1mf006 is
            // false or null, it is always editable. Example: K1mf006 = true with K1mf007 set gives
            // false.
            get { return K1mf006.HasValue && K1mf006.Value ? !K1mf007.HasValue : true; }
        }

        [JsonProperty]
        public virtual bool IsDisplayEditButton
        {
            get { return K1mf006.HasValue && K1mf006.Value ? !K1mf007.HasValue : true; }
        }

        [JsonProperty]
        public virtual bool IsDisplayCommitButton
        {
            // True unless K1mf006 is true, so a null K1mf006 counts as not yet committed.
            get { return K1mf006.HasValue ? !K1mf006.Value : true; }
        }

        [JsonProperty]
        public virtual bool IsDisplayDeleteButton
        {
            get { return K1mf006.HasValue ? !K1mf006.Value : true; }
        }

        #endregion

        #region 靜態方法

        public static Wbik1mf Find(string columns, string k1mf000, string k1mf100)
        {
            return Find<Wbik1mf>(columns, k1mf000, k1mf100);
        }

        public static T Find<T>(string columns, string k1mf000, string k1mf100)
        {
            // Returns default(T) rather than building SQL when the column list is null or fails
            // ColumnListPattern, because columns is concatenated into the statement text while the
            // keys go in as @0/@1 parameters.
            if (columns == null || !ColumnListPattern.IsMatch(columns))
            {
                return default(T);
            }

            // Both keys must be non-blank; if either is null or whitespace, default(T) is returned
            // without a query.
            return k1mf000.IsNotNullAndTrimEmpty() && k1mf100.IsNotNullAndTrimEmpty() ? Db.Find<T>(
                @"
SELECT " + columns + @"
  FROM WBIK1MF
 WHERE K1MF000=@0 AND K1MF100=@1", k1mf000, k1mf100) : default(T);
        }

        public static Wbik1mf Find(string k1mf000, string k1mf100)
        {
            return Find<Wbik1mf>(k1mf000, k1mf100);
        }

        public static Wbik1mf FindAuthorized(string k1mf000, string k1mf001, string k1mf100)
        {
            return FindAuthorized<Wbik1mf>(k1mf000, k1mf001, k1mf100);
        }

        public static T Find<T>(string k1mf000, string k1mf100)
        {
            // Hands the two keys to Db.Find as an anonymous object; a blank key short-circuits to
            // default(T).
            return k1mf000.IsNotNullAndTrimEmpty() && k1mf100.IsNotNullAndTrimEmpty() ? Db.Find<T>(
                new
                {
                    K1mf000 = k1mf000,
                    K1mf100 = k1mf100
                }) : default(T);
        }

        public static T FindAuthorized<T>(string k1mf000, string k1mf001, string k1mf100)
        {
            // All three keys must be non-blank before any query runs; otherwise the result is
            // default(T).
            return k1mf000.IsNotNullAndTrimEmpty() &&
                k1mf001.IsNotNullAndTrimEmpty() &&
                k1mf100.IsNotNullAndTrimEmpty() ? Db.Find<T>(
                new { K1mf000 = k1mf000, K1mf001 = k1mf001, K1mf100 = k1mf100 }) : default(T);
        }

        public static Wbik1mf Find(Guid? k1mf800)
        {
            return Find<Wbik1mf>(k1mf800);
        }

        public static T Find<T>(Guid? k1mf800)
        {
            // A null K1mf800 returns default(T) without touching the database.
            return k1mf800.IsNotNullAndTrimEmpty() ? Db.Find<T>(new { K1mf800 = k1mf800 }) : default(T);
        }

        #endregion

        #region 方法

        public bool CancelK1mf006(string userId)
        {
            // The three checks throw WException with a message-only flag before any SQL runs, so a
            // missing K1mf000, K1mf800 or user id never reaches the database.
            if (K1mf000.IsNullOrTrimEmpty())
            {
                throw new WException(WExceptionEnum.WhenException.MessageOnly, Msg.Get("沒有作業別代號！"));
            }

            if (K1mf800.IsNullOrTrimEmpty())
            {
                throw new WException(WExceptionEnum.WhenException.MessageOnly, Msg.Get("沒有K1MF800！"));
            }

            if (userId.IsNullOrTrimEmpty())
            {
                throw new WException(WExceptionEnum.WhenException.MessageOnly, Msg.Get("沒有使用者代號！"));
            }

            // One timestamp is captured so the database row and the in-memory fields get the same
            // K1MF999 value.
            var now = DateTime.Now;

            #region 確認過單取消

            // One batch rewrites the WBILOCK row keyed by K1mf000 with a fresh NEWID() and inserts
            // it on first use. It then clears K1MF006 and K1MF600 and stamps the editor, but only
            // when K1MF007 is still null. The final SELECT reports the row count of that WBIK1MF
            // update, because it is the last statement before it.
            var sql = new Sql(@"
UPDATE WBILOCK SET LOCK800=NEWID() WHERE LOCK001=@0
IF @@@ROWCOUNT=0
    INSERT INTO WBILOCK(LOCK001, LOCK800)
    VALUES (@0, NEWID())
UPDATE WBIK1MF
   SET K1MF006=0, K1MF600=NULL, K1MF998=@1, K1MF999=@2
 WHERE K1MF800=@3 AND K1MF007 IS NULL
SELECT @@@ROWCOUNT", K1mf000, userId, now, K1mf800);

            // Zero rows means no bill matched K1mf800 or its K1MF007 was already set; the method
            // returns false and this object is left untouched.
            if (Db.ExecuteScalar<int>(sql) == 0)
            {
                return false;
            }

            // Mirrors the database change in memory so later reads and LogBill see the cancelled
            // state without reloading.
            K1mf006 = false;
            K1mf600 = null;
            K1mf998 = userId;
            K1mf999 = now;
            EditAt = now;
            EditorId = userId;

            // Logged with code 4 only after the update has succeeded.
            LogBill(4);

            return true;

            #endregion
        }

        public static List<TextValueModel> GetUnconfirmedQuality(string k1mf001)
        {
            // Counts rows with K1MF006 = 0 for the given K1MF001 per K1MF000, with four codes
            // folded into others by the CASE. The GROUP BY repeats the same CASE so grouping
            // matches the selected text. The three appended SELECTs have no GROUP BY, so each
            // always yields one row, possibly with count 0. UNION also drops any rows whose Text
            // and Value are identical.
            var sql = new Sql(@"
SELECT (CASE K1MF000
		 WHEN 'WBW3014' THEN 'WBW3002'
		 WHEN 'WBW3016' THEN 'WBW3005'
		 WHEN 'WBW3017' THEN 'WBW3011'
		 WHEN 'WBW3035' THEN 'WBW3018'
		 ELSE K1MF000 END) AS [Text], COUNT(*) AS [Value]
  FROM WBIK1MF WITH(NOLOCK)
 WHERE K1MF001=@0 AND K1MF006 = 0
 GROUP BY (CASE K1MF000
		 WHEN 'WBW3014' THEN 'WBW3002'
		 WHEN 'WBW3016' THEN 'WBW3005'
		 WHEN 'WBW3017' THEN 'WBW3011'
		 WHEN 'WBW3035' THEN 'WBW3018'
		 ELSE K1MF000 END)
UNION
SELECT 'WBW3021', COUNT(*)
  FROM WBIGDMF
 WHERE GDMF001=@0 AND GDMF006=0
UNION
SELECT 'WBW3010', COUNT(*)
  FROM WBIK1MF
 WHERE K1MF002=@0 AND K1MF006=0 AND K1MF000='WBW3005'
UNION
SELECT 'WBW3029', COUNT(*)
  FROM WBIK1MF
 WHERE K1MF002=@0 AND K1MF006=0 AND K1MF000='WBW3028'", k1mf001);

            return Db.Where<TextValueModel>(sql);
        }

        public static bool? IsPaid(Guid? k1mf800)
        {
            // A null or default Guid answers false without a query.
            if (k1mf800.IsNullOrDefaultValue())
            {
                return false;
            }

            const string K1MF000 = "WBW3001";

            // True only when a WBIK1MF row with K1MF000 = "WBW3001" and this K1MF800 has at least
            // one WBIJHFK row whose JHFK700 points to it. ExecuteScalar<bool> means the result is
            // never null here despite the bool? return type.
            return Db.ExecuteScalar<bool>(
                @"
SELECT CASE WHEN EXISTS (
            SELECT TOP 1 1
              FROM WBIK1MF
                INNER JOIN WBIJHFK ON JHFK700=K1MF800
             WHERE K1MF000=@0
                AND K1MF800=@1)
		THEN CONVERT(BIT, 1)
		ELSE CONVERT(BIT, 0) END", K1MF000, k1mf800);
        }

        public bool? IsPaid()
        {
            if (K1mf800.IsNullOrDefaultValue())
            {
                return false;
            }

            // The instance form repeats the empty-key guard and then uses the static query on this
            // object's K1mf800.
            return IsPaid(K1mf800);
        }

        public static bool IsConfirmed(string billId, string k1mf100)
        {
            // True when any row with this K1MF000 and K1MF100 has K1MF006 = 1; it reads the
            // database, unlike the instance IsConfirmed.
            return Db.ExecuteScalar<bool>(
                @"
SELECT CASE WHEN EXISTS
    (
        SELECT TOP 1 1
          FROM WBIK1MF
         WHERE K1MF000=@0 AND K1MF100=@1 AND K1MF006=1
    )
    THEN CONVERT(BIT, 1)
	ELSE CONVERT(BIT, 0) END", billId, k1mf100);
        }

        public bool IsConfirmed()
        {
            // Reads only the in-memory K1mf006, so unsaved changes count and database changes made
            // since loading do not.
            return K1mf006.IsTrue();
        }

        public static bool IsBeenSentToApos(string billId, string k1mf100)
        {
            // A row counts as sent once K1MF007 is not null, which matches the in-memory test in
            // the instance method below.
            return Db.ExecuteScalar<bool>(
                @"
SELECT CASE WHEN EXISTS
    (
        SELECT TOP 1 1
          FROM WBIK1MF
         WHERE K1MF000=@0 AND K1MF100=@1 AND K1MF007 IS NOT NULL
    )
    THEN CONVERT(BIT, 1)
	ELSE CONVERT(BIT, 0) END", billId, k1mf100);
        }

        public bool IsBeenSentToApos()
        {
            return K1mf007.HasValue;
        }

        public List<Wbik1dt> GetDetail()
        {
            // Detail rows belong to this header through K1DT700 = K1MF800 and come back ordered by
            // K1DT302, then K1DT004, then K1DT001. The three other GetDetail overloads run the
            // same query and differ only in row type or key source.
            var sql = new Sql(@"
SELECT *
  FROM WBIK1DT
 WHERE K1DT700=@0
 ORDER BY K1DT302, K1DT004, K1DT001", K1mf800);

            return Db.Where<Wbik1dt>(sql);
        }

        public List<T> GetDetail<T>()
        {
            var sql = new Sql(@"
SELECT *
  FROM WBIK1DT
 WHERE K1DT700=@0
 ORDER BY K1DT302, K1DT004, K1DT001", K1mf800);

            return Db.Where<T>(sql);
        }

        public static List<Wbik1dt> GetDetail(Guid? k1mf800)
        {
            var sql = new Sql(@"
SELECT *
  FROM WBIK1DT
 WHERE K1DT700=@0
 ORDER BY K1DT302, K1DT004, K1DT001", k1mf800);

            return Db.Where<Wbik1dt>(sql);
        }

        public static List<T> GetDetail<T>(Guid? k1mf800)
        {
            var sql = new Sql(@"
SELECT *
  FROM WBIK1DT
 WHERE K1DT700=@0
 ORDER BY K1DT302, K1DT004, K1DT001", k1mf800);

            return Db.Where<T>(sql);
        }

        public static bool HasFilledUpToday(string billId, string storeId)
        {
            // Compares K1MF003 with DateTime.Today, which is today at 00:00:00, so it counts only
            // rows whose K1MF003 holds that exact value.
            return Db.ExecuteScalar<int>(
                @"
SELECT COUNT(*)
  FROM WBIK1MF
 WHERE K1MF000=@0 AND K1MF001=@1 AND K1MF003=@2",
                billId,
                storeId,
                DateTime.Today) > 0;
        }

        public void DeletePromosAndFrees()
        {
            // A bill without K1mf800 has no detail rows to delete, so the method returns quietly.
            if (K1mf800.IsNullOrTrimEmpty())
            {
                return;
            }

            // Removes only detail rows with K1DT302 of 1 or 3; rows with other K1DT302 values
            // stay.
            Db.Execute(
                @"
DELETE FROM WBIK1DT
 WHERE K1DT700=@0 AND K1DT302 IN (1, 3)",
                K1mf800);
        }

        public static string GetStringFieldValue(Guid? k1mf800, string field)
        {
            // The field name is spliced into the SELECT text, so a name failing IsSafeField
            // returns null and no query is sent; a missing row also yields null.
            if (!IsSafeField(field))
            {
                return null;
            }

            var sql = new Sql(@"
SELECT " + field + @"
  FROM WBIK1MF
 WHERE K1MF800=@0", k1mf800);

            return Db.ExecuteScalar<string>(sql);
        }

        public static decimal? GetDecimalFieldValue(Guid? k1mf800, string field)
        {
            if (!IsSafeField(field))
            {
                return null;
            }

            // ISNULL maps a NULL column to 0, so a found row gives 0 while a missing row still
            // gives null.
            var sql = new Sql(@"
SELECT ISNULL(" + field + @", 0)
  FROM WBIK1MF
 WHERE K1MF800=@0", k1mf800);

            return Db.ExecuteScalar<decimal?>(sql);
        }

        public static DateTime? GetDateTimeFieldValue(Guid? k1mf800, string field)
        {
            if (!IsSafeField(field))
            {
                return null;
            }

            var sql = new Sql(@"
SELECT " + field + @"
  FROM WBIK1MF
 WHERE K1MF800=@0", k1mf800);

            return Db.ExecuteScalar<DateTime?>(sql);
        }

        public static bool? GetBoolFieldValue(Guid? k1mf800, string field)
        {
            if (!IsSafeField(field))
            {
                return null;
            }

            var sql = new Sql(@"
SELECT " + field + @"
  FROM WBIK1MF
 WHERE K1MF800=@0", k1mf800);

            return Db.ExecuteScalar<bool?>(sql);
        }

        private static bool IsSafeField(string field)
        {
            // A null field fails, and so does any name with spaces, commas, parentheses or quotes
            // inside it, e.g. "K1MF101" passes and "K1MF101, K1MF102" fails.
            return field != null && FieldPattern.IsMatch(field);
        }

        public int? GetMaxK1mf005(string k1mf000, string k1mf001, string startGdmf100)
        {
            // Scans rows of the same K1MF000 and K1MF001 whose K1MF100 starts with the given
            // prefix; ISNULL makes the result 0 when none exist.
            var sql = new Sql(
                @"
SELECT ISNULL(MAX(K1MF005), 0)
  FROM WBIK1MF
 WHERE K1MF000=@0 AND K1MF001=@1 AND K1MF100 LIKE @2 + '%'",
                k1mf000,
                k1mf001,
                startGdmf100);

            return Db.ExecuteScalar<int?>(sql);
        }

        #endregion

        #region ActiveRecordBase 成員

        public override bool BeforeInsert()
        {
            // The number prefix is K1mf001 followed by K1mf003 as yyyyMMdd; K1mf003.Value throws
            // InvalidOperationException when K1mf003 is null, so it must be set before insert.
            var tk1mf100 = K1mf001 + K1mf003.Value.ToString("yyyyMMdd");
            var maxK1mf005 = GetMaxK1mf005(K1mf000, K1mf001, tk1mf100);
            // The next sequence within the prefix: a max of 7 gives K1mf005 = 8 and K1mf100 =
            // prefix + "0008", and no prior rows give "0001". PadLeft never truncates, so 12345
            // keeps all five digits.
            K1mf005 = maxK1mf005.NullToZero() + 1;
            K1mf100 = tk1mf100 + K1mf005.ToString().PadLeft(4, '0');

            // Creator columns are filled from CreatorId and CreateAt only when K1mf996 is still
            // blank, so values already set are kept.
            if (K1mf996.IsNullOrTrimEmpty() && CreatorId.IsNotNullAndTrimEmpty())
            {
                K1mf996 = CreatorId;
                K1mf997 = CreateAt;
            }

            // Logged after numbering so the log row carries the new K1mf100: code 1 when K1mf006
            // is true, else 0.
            LogBill(K1mf006.IsTrue() ? 1 : 0);
            return base.BeforeInsert();
        }

        public override bool BeforeUpdate()
        {
            // Editor columns follow EditorId and EditAt only when EditorId is non-blank.
            if (EditorId.IsNotNullAndTrimEmpty())
            {
                K1mf998 = EditorId;
                K1mf999 = EditAt;
            }

            // A K1mf005 of 0 is reloaded from the stored row. A null K1mf005 is not reloaded,
            // because null == 0 is false for int?.
            if (K1mf005 == 0 && K1mf800.IsNotNullAndTrimEmpty())
            {
                K1mf005 = Db.ExecuteScalar<int?>("SELECT K1MF005 FROM WBIK1MF WHERE K1MF800=@0", K1mf800);
            }

            // Updates are logged with code 3 only while the bill is confirmed; other updates write
            // no log row.
            if (K1mf006.IsTrue())
            {
                LogBill(3);
            }

            return base.BeforeUpdate();
        }

        public override bool BeforeDestroy()
        {
            // Logs with code 2 before the base class handles the delete, while all key fields are
            // still on this object.
            LogBill(2);
            return base.BeforeDestroy();
        }

        private void LogBill(int? k0lg008)
        {
            // Copies the bill keys and audit columns into a WBIK0LG row stamped with the current
            // time. Any exception is caught, so a logging failure does not stop the insert,
            // update, delete or cancel that called it.
            try
            {
                Db.Insert<Wbik0lg>(new Wbik0lg
                {
                    K0lg001 = K1mf000,
                    K0lg002 = K1mf100,
                    K0lg003 = K1mf800,
                    K0lg004 = K1mf996,
                    K0lg005 = K1mf997,
                    K0lg006 = K1mf998,
                    K0lg007 = K1mf999,
                    K0lg008 = k0lg008,
                    K0lg997 = DateTime.Now
                });
            }
            catch (Exception)
            {
                // 略過這個錯誤
            }
        }

        #endregion

        /// <summary>
        /// Explicit IBillWbik1mf members forward each get and set directly to the same-named
        /// inherited property, so the interface view and the class view share one value.
        /// </summary>
        string IBillWbik1mf.K1mf000 { get { return K1mf000; } set { K1mf000 = value; } }
        string IBillWbik1mf.K1mf001 { get { return K1mf001; } set { K1mf001 = value; } }
        string IBillWbik1mf.K1mf002 { get { return K1mf002; } set { K1mf002 = value; } }
        DateTime? IBillWbik1mf.K1mf003 { get { return K1mf003; } set { K1mf003 = value; } }
        DateTime? IBillWbik1mf.K1mf004 { get { return K1mf004; } set { K1mf004 = value; } }
        int? IBillWbik1mf.K1mf005 { get { return K1mf005; } set { K1mf005 = value; } }
        bool? IBillWbik1mf.K1mf006 { get { return K1mf006; } set { K1mf006 = value; } }
        DateTime? IBillWbik1mf.K1mf007 { get { return K1mf007; } set { K1mf007 = value; } }
        bool? IBillWbik1mf.K1mf008 { get { return K1mf008; } set { K1mf008 = value; } }
        string IBillWbik1mf.K1mf010 { get { return K1mf010; } set { K1mf010 = value; } }
        string IBillWbik1mf.K1mf011 { get { return K1mf011; } set { K1mf011 = value; } }
        string IBillWbik1mf.K1mf012 { get { return K1mf012; } set { K1mf012 = value; } }
        string IBillWbik1mf.K1mf100 { get { return K1mf100; } set { K1mf100 = value; } }
        string IBillWbik1mf.K1mf101 { get { return K1mf101; } set { K1mf101 = value; } }
        string IBillWbik1mf.K1mf102 { get { return K1mf102; } set { K1mf102 = value; } }
        string IBillWbik1mf.K1mf103 { get { return K1mf103; } set { K1mf103 = value; } }
        string IBillWbik1mf.K1mf104 { get { return K1mf104; } set { K1mf104 = value; } }
        string IBillWbik1mf.K1mf105 { get { return K1mf105; } set { K1mf105 = value; } }
        string IBillWbik1mf.K1mf106 { get { return K1mf106; } set { K1mf106 = value; } }
        string IBillWbik1mf.K1mf107 { get { return K1mf107; } set { K1mf107 = value; } }
        bool? IBillWbik1mf.K1mf108 { get { return K1mf108; } set { K1mf108 = value; } }
        bool? IBillWbik1mf.K1mf109 { get { return K1mf109; } set { K1mf109 = value; } }
        string IBillWbik1mf.K1mf111 { get { return K1mf111; } set { K1mf111 = value; } }
        string IBillWbik1mf.K1mf112 { get { return K1mf112; } set { K1mf112 = value; } }
        string IBillWbik1mf.K1mf113 { get { return K1mf113; } set { K1mf113 = value; } }
        string IBillWbik1mf.K1mf114 { get { return K1mf114; } set { K1mf114 = value; } }
        string IBillWbik1mf.K1mf115 { get { return K1mf115; } set { K1mf115 = value; } }
        string IBillWbik1mf.K1mf116 { get { return K1mf116; } set { K1mf116 = value; } }
        string IBillWbik1mf.K1mf117 { get { return K1mf117; } set { K1mf117 = value; } }
        string IBillWbik1mf.K1mf118 { get { return K1mf118; } set { K1mf118 = value; } }
        string IBillWbik1mf.K1mf119 { get { return K1mf119; } set { K1mf119 = value; } }
        int? IBillWbik1mf.K1mf201 { get { return K1mf201; } set { K1mf201 = value; } }
        int? IBillWbik1mf.K1mf202 { get { return K1mf202; } set { K1mf202 = value; } }
        int? IBillWbik1mf.K1mf203 { get { return K1mf203; } set { K1mf203 = value; } }
        int? IBillWbik1mf.K1mf204 { get { return K1mf204; } set { K1mf204 = value; } }
        int? IBillWbik1mf.K1mf205 { get { return K1mf205; } set { K1mf205 = value; } }
        bool? IBillWbik1mf.K1mf230 { get { return K1mf230; } set { K1mf230 = value; } }
        decimal? IBillWbik1mf.K1mf301 { get { return K1mf301; } set { K1mf301 = value; } }
        decimal? IBillWbik1mf.K1mf302 { get { return K1mf302; } set { K1mf302 = value; } }
        decimal? IBillWbik1mf.K1mf303 { get { return K1mf303; } set { K1mf303 = value; } }
        decimal? IBillWbik1mf.K1mf304 { get { return K1mf304; } set { K1mf304 = value; } }
        decimal? IBillWbik1mf.K1mf305 { get { return K1mf305; } set { K1mf305 = value; } }
        DateTime? IBillWbik1mf.K1mf401 { get { return K1mf401; } set { K1mf401 = value; } }
        DateTime? IBillWbik1mf.K1mf402 { get { return K1mf402; } set { K1mf402 = value; } }
        DateTime? IBillWbik1mf.K1mf403 { get { return K1mf403; } set { K1mf403 = value; } }
        DateTime? IBillWbik1mf.K1mf404 { get { return K1mf404; } set { K1mf404 = value; } }
        DateTime? IBillWbik1mf.K1mf407 { get { return K1mf407; } set { K1mf407 = value; } }
        string IBillWbik1mf.K1mf500 { get { return K1mf500; } set { K1mf500 = value; } }
        DateTime? IBillWbik1mf.K1mf600 { get { return K1mf600; } set { K1mf600 = value; } }
        Guid? IBillWbik1mf.K1mf800 { get { return K1mf800; } set { K1mf800 = value; } }
        int? IBillWbik1mf.K1mf805 { get { return K1mf805; } set { K1mf805 = value; } }
        int? IBillWbik1mf.K1mf930 { get { return K1mf930; } set { K1mf930 = value; } }
        string IBillWbik1mf.K1mf931 { get { return K1mf931; } set { K1mf931 = value; } }
        DateTime? IBillWbik1mf.K1mf997 { get { return K1mf997; } set { K1mf997 = value; } }
        DateTime? IBillWbik1mf.K1mf999 { get { return K1mf999; } set { K1mf999 = value; } }

        /// <summary>
        /// IBillStatus exposes the same K1mf006 and K1mf007 backing values that the display flags
        /// above read.
        /// </summary>
        bool? IBillStatus.K1mf006 { get { return K1mf006; } set { K1mf006 = value; } }
        DateTime? IBillStatus.K1mf007 { get { return K1mf007; } set { K1mf007 = value; } }
    }
}
