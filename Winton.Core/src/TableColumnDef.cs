/*
 * Describes one SQL Server table column through chained setters and renders it as a column clause
 * for table DDL, such as [Code] nvarchar(20) NOT NULL DEFAULT 'A'. Type helpers classify the type
 * name by substring. GetDefaultSql normalizes default expressions, so a value set here and a
 * Column_Def read from SpTableColumnModel compare equal when they mean the same default. The
 * IsDiff methods compare this definition against such a model field by field.
 */
using System;
namespace Winton.Core
{
    public class TableColumnDef
    {
        public static TableColumnDef New()
        {
            return new TableColumnDef();
        }

        public TableColumnDef()
        {
            // Columns are nullable unless SetNotNull is called.
            IsNullable = true;
        }

        public string Column_Name { get; set; }
        /// <summary>
        /// Square-bracket quoting of the raw name, used in all generated SQL.
        /// </summary>
        public string ColumnName { get { return "[" + Column_Name + "]"; } }
        public TableColumnDef SetColumn_Name(string name)
        {
            Column_Name = name;
            return this;
        }
        public bool? IsNullable { get; set; }

        public TableColumnDef SetNotNull()
        {
            IsNullable = false;
            return this;
        }

        public int? Precision { get; set; }
        public TableColumnDef SetPrecision(int? value)
        {
            Precision = value;
            return this;
        }
        /// <summary>
        /// Character lengths share the Precision property, which GetSingleColumnSQL prints inside
        /// the type's parentheses.
        /// </summary>
        public TableColumnDef SetLength(int? value)
        {
            Precision = value;
            return this;
        }

        public int? Scale { get; set; }
        public TableColumnDef SetScale(int? value)
        {
            Scale = value;
            return this;
        }


        public string TypeName { get; set; }
        public TableColumnDef SetTypeName(string name)
        {
            TypeName = name;
            return this;
        }
        /// <summary>
        /// 如果是 char/nchar/varchar/nvarchar 則要設定 length, 其餘不設定
        /// </summary>
        public TableColumnDef SetTypeChar(int? length)
        {
            TypeName = "char";
            SetLength(length);
            return this;
        }

        public TableColumnDef SetTypeVarChar(int? length)
        {
            TypeName = "varchar";
            SetLength(length);
            return this;
        }

        public TableColumnDef SetTypeNChar(int? length)
        {
            TypeName = "nchar";
            SetLength(length);
            return this;
        }

        public TableColumnDef SetTypeNVarChar(int? length)
        {
            TypeName = "nvarchar";
            SetLength(length);
            return this;
        }

        public TableColumnDef SetTypeInt()
        {
            TypeName = "int";
            return this;
        }

        public TableColumnDef SetTypeSmallInt()
        {
            TypeName = "smallint";
            return this;
        }

        public TableColumnDef SetTypeFloat()
        {
            TypeName = "float";
            return this;
        }

        public TableColumnDef SetTypeReal()
        {
            TypeName = "real";
            return this;
        }

        public TableColumnDef SetTypeDatetime()
        {
            TypeName = "datetime";
            return this;
        }


        /// <summary>
        /// Parameters come scale first, but the rendered type lists precision first, so the
        /// defaults give decimal(25,7).
        /// </summary>
        public TableColumnDef SetTypeDecimal(int? scale = 7, int? precision = 25)
        {
            TypeName = "decimal";
            SetPrecision(precision).SetScale(scale);
            return this;
        }

        public TableColumnDef SetTypeText()
        {
            TypeName = "text";
            return this;
        }

        public TableColumnDef SetTypeNText()
        {
            TypeName = "ntext";
            return this;
        }

        public TableColumnDef SetTypeUniqueidentifier()
        {
            TypeName = "uniqueidentifier";
            return this;
        }

        public TableColumnDef SetTypeImage()
        {
            TypeName = "image";
            return this;
        }

        public TableColumnDef SetTypeBit()
        {
            TypeName = "bit";
            return this;
        }

        public string Default { get; set; }
        public TableColumnDef SetDefault(string value)
        {
            Default = value;
            return this;
        }

        /// <summary>
        /// Peels matching outer parentheses or single quotes until none remain, dropping the N of a
        /// Unicode literal on the way: "(N'abc')" becomes "N'abc'", then "'abc'", then "abc", and
        /// "((0))" becomes "0".
        /// </summary>
        public static string FixDefault(string def)
        {
            while ((def.StartsWith("(") && def.EndsWith(")")) || (def.StartsWith("'") && def.EndsWith("'")))
            {
                def = def.Substring(1, def.Length - 2);
                if (def.StartsWith("N'") && def.EndsWith("'"))
                {
                    def = def.Substring(1);
                }
            }
            return def;
        }
        public static string GetDefaultSql(string sourceColumnDef, string typeName)
        {
            var def = sourceColumnDef;
            // A column without a default stays null here.
            if (def == null) return null;
            // A datetime default that calls getdate keeps its original form, parentheses included;
            // any other default is unwrapped first.
            def = ((typeName.Contains("datetime") && def.ToLower().Contains("getdate")) ? sourceColumnDef : FixDefault(def));

            // Char-like values are re-quoted, datetime literals are quoted unless they call
            // getdate, and other types keep the unwrapped value; the "datetime" substring test
            // also matches smalldatetime.
            if (IsCharLikeType(typeName))
            {
                return "'" + def + "'";
            }
            else if (typeName.Contains("datetime"))
            {
                if (!def.ToLower().Contains("getdate"))
                {
                    def = "'" + def + "'";
                }
                return def;
            }
            else
            {
                return def;
            }
        }

        /// <summary>
        /// Trace for column Code, nvarchar(20), SetNotNull, default "(N'A')" and includeDefalult
        /// true: GetDefaultSql gives "'A'", and the result is "[Code] nvarchar(20) NOT NULL DEFAULT
        /// 'A'". A collation name goes between the type and the nullability, and only char-like
        /// types accept one. A default is emitted only when includeDefalult is true and the
        /// normalized default is not blank.
        /// </summary>
        public string GetSingleColumnSQL(bool includeDefalult, string columnCollationName = "")
        {
            var defaultModified = GetDefaultSql(Default, TypeName);
            var nullable = IsNullable.IsFalse() ? "NOT NULL" : "NULL";
            // Branch order matters: char-like names are tested first, so a name containing "char"
            // is rendered as char-like whatever else it contains.
            if (IsCharLikeType(TypeName))
            {
                if (!includeDefalult || defaultModified.IsNullOrTrimEmpty())
                {
                    if (!columnCollationName.IsNullOrTrimEmpty())
                    {
                        return string.Format("{0} {1}({2}) COLLATE {3} {4}", ColumnName, TypeName, Precision, columnCollationName, nullable);
                    }
                    else
                    {
                        return string.Format("{0} {1}({2}) {3}", ColumnName, TypeName, Precision, nullable);
                    }

                }
                else
                {
                    if (!columnCollationName.IsNullOrTrimEmpty())
                    {
                        return string.Format("{0} {1}({2}) COLLATE {3} {4} DEFAULT {5}", ColumnName, TypeName, Precision, columnCollationName, nullable, defaultModified);
                    }
                    else
                    {
                        return string.Format("{0} {1}({2}) {3} DEFAULT {4}", ColumnName, TypeName, Precision, nullable, defaultModified);
                    }

                }
            }
            else if (IsNumberTypeWithoutDecimal(TypeName))
            {
                // Identity columns never get a DEFAULT clause, even when includeDefalult is true.
                if (!TypeName.Contains("identity"))
                {
                    if (includeDefalult && !defaultModified.IsNullOrTrimEmpty())
                    {
                        return ColumnName + " " + TypeName + " " + nullable + " DEFAULT " + defaultModified;
                    }
                }

                // Whole-number, float, real, numeric and money types are rendered by bare name,
                // without precision or scale.
                return ColumnName + " " + TypeName + " " + nullable;

            }
            else if (IsDecimalType(TypeName))
            {
                if (includeDefalult && !defaultModified.IsNullOrTrimEmpty())
                {
                    return string.Format("{0} {1}({2},{3}) {4} DEFAULT {5}", ColumnName, TypeName, Precision, Scale, nullable, defaultModified);
                }
                else
                {
                    return string.Format("{0} {1}({2},{3}) {4}", ColumnName, TypeName, Precision, Scale, nullable);
                }

            }
            else
            {
                if (includeDefalult && !defaultModified.IsNullOrTrimEmpty())
                {
                    return ColumnName + " " + TypeName + " " + nullable + " DEFAULT " + defaultModified;
                }
                else
                {
                    return ColumnName + " " + TypeName + " " + nullable;
                }

            }

        }

        /// <summary>
        /// Any name containing "char" matches, which already covers nchar, varchar and nvarchar.
        /// </summary>
        public static bool IsCharLikeType(string typeName)
        {
            return typeName.Contains("nchar") || typeName.Contains("char") || typeName.Contains("nvarchar") || typeName.Contains("varchar");
        }

        public static bool IsNumberTypeWithoutDecimal(string typeName)
        {
            // Substring match, so "int" also catches smallint, bigint and tinyint and names such
            // as "int identity".
            return typeName.Contains("int") || typeName.Contains("smallint") || typeName.Contains("float") || typeName.Contains("numeric") || typeName.Contains("money") || typeName.Contains("real");
        }

        public bool IsDecimalType(string typeName)
        {
            return typeName.Contains("decimal");
        }


        /// <summary>
        /// 是不是類型不一樣
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool IsDiffType(SpTableColumnModel target)
        {
            // Plain string comparison, so any case or spacing difference between the two type
            // names counts as a change.
            return this.TypeName != target.GetTypeName();
        }

        /// <summary>
        /// 是不是 Default 不一樣
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool IsDiffDefault(SpTableColumnModel target)
        {
            // Both sides pass through GetDefaultSql, so "((0))" and "(0)" on an int column count
            // as the same default.
            return (GetDefaultSql(this.Default, this.TypeName) != GetDefaultSql(target.Column_Def, target.GetTypeName()));
        }

        public bool IsDiffLength(SpTableColumnModel target)
        {
            // A null Precision on this side is treated as unspecified and never reports a
            // difference; IsDiffScale treats Scale the same way.
            return (this.Precision != null && this.Precision != target.Precision);
        }

        public bool IsDiffScale(SpTableColumnModel target)
        {
            return (this.Scale != null && this.Scale != target.Scale);
        }

        public bool IsDiffNullable(SpTableColumnModel target)
        {
            return (this.IsNullable != target.IsNullable);
        }
    }
}
