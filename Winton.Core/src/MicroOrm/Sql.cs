/*
 * Collects SQL fragments, each with its own arguments, and joins them on every read of SQL and
 * Arguments into one statement and one flat argument list. Every builder method goes through
 * Append, so the order of calls is the order of the text. A join returns a clause whose On adds to
 * the same builder. For example, new Sql("SELECT * FROM t").Where("a = @0", 1).Where("b = @0", 2)
 * reads as SELECT * FROM t, WHERE (a = @0) and AND (b = @1), one per line, with arguments [1, 2].
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Winton.Core.MicroOrm
{
    /// <summary>
    /// Winton.Core's micro-ORM SQL builder, used by the Winton.Lanvivex.Service models on the server
    /// side; no job of the app runs through it. Fragments are joined in the order added; each
    /// numbers its own parameters from @0, renumbered after the earlier fragments' arguments when
    /// built; a WHERE right after a WHERE becomes AND.
    /// </summary>
    public class Sql
    {
        private static readonly Regex ParamPattern = new Regex(@"(?<!@)@(\d+)");

        private readonly List<KeyValuePair<string, object[]>> parts = new List<KeyValuePair<string, object[]>>();

        public Sql()
        {
        }

        public Sql(string sql, params object[] args)
        {
            Append(sql, args);
        }

        public string SQL
        {
            get
            {
                var sb = new StringBuilder();
                var offset = 0;
                string last = null;
                foreach (var part in parts)
                {
                    var text = part.Key.Trim();
                    var count = offset;
                    if (last != null && IsWhere(last) && IsWhere(text))
                        text = "AND " + text.Substring(6);
                    text = ParamPattern.Replace(text, m => "@" + (int.Parse(m.Groups[1].Value) + count));
                    if (sb.Length > 0)
                        sb.Append('\n');
                    sb.Append(text);
                    // A fragment with no arguments adds nothing here, so the next fragment's @0
                    // keeps the same number.
                    offset += part.Value.Length;
                    last = part.Key.Trim();
                }
                return sb.ToString();
            }
        }

        public object[] Arguments
        {
            get
            {
                var args = new List<object>();
                foreach (var part in parts)
                    args.AddRange(part.Value);
                return args.ToArray();
            }
        }

        public Sql Append(string sql, params object[] args)
        {
            // A call of Append(sql, null) arrives here as a null array. It is stored as one null
            // argument, so it counts as @0.
            parts.Add(new KeyValuePair<string, object[]>(sql, args ?? new object[] { null }));
            return this;
        }

        public Sql Select(params object[] columns)
        {
            return Append("SELECT " + string.Join(", ", columns));
        }

        public Sql From(params object[] tables)
        {
            return Append("FROM " + string.Join(", ", tables));
        }

        public Sql Where(string sql, params object[] args)
        {
            return Append("WHERE (" + sql + ")", args);
        }

        public Sql OrderBy(params object[] columns)
        {
            return Append("ORDER BY " + string.Join(", ", columns));
        }

        public SqlJoinClause InnerJoin(string table)
        {
            // The ON fragment that On adds later numbers its parameters from @0, like any other
            // fragment.
            return new SqlJoinClause(Append("INNER JOIN " + table));
        }

        public SqlJoinClause LeftJoin(string table)
        {
            return new SqlJoinClause(Append("LEFT OUTER JOIN " + table));
        }

        private static bool IsWhere(string text)
        {
            return text.StartsWith("WHERE ", System.StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// A join waiting for its ON condition.
    /// </summary>
    public class SqlJoinClause
    {
        private readonly Sql sql;

        public SqlJoinClause(Sql sql)
        {
            this.sql = sql;
        }

        public Sql On(string onClause, params object[] args)
        {
            return sql.Append("ON " + onClause, args);
        }
    }
}
