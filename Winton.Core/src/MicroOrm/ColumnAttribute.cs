/*
 * Attributes that tell other code how model classes and properties map to database tables, and how
 * values are formatted, masked and validated. Class-level attributes carry the table name, key
 * fields, auto-increment column, default ordering and marker flags. Property-level attributes
 * carry column names, display rules and limits. Most validation attributes pair their limit with a
 * ValidateAt value that sets when the rule applies. The attributes only store settings, except
 * that KeyFieldAttribute splits its list and DecimalPrecisionAttribute resolves its scale on read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Winton.Core.MicroOrm
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AppendTextAttribute : Attribute
    {
        public AppendTextAttribute(String text)
        {
            this.Text = text;
        }
        public String Text { get; set; }
    }

    /// <summary>
    /// Maps a property to a column. The parameterless form leaves Name null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        public ColumnAttribute()
        {
            // Both constructors set ForceToUtc to false explicitly, so a UTC conversion happens
            // only when a usage sets ForceToUtc = true.
            this.ForceToUtc = false;
        }

        public ColumnAttribute(String Name)
        {
            this.Name = Name;
            this.ForceToUtc = false;
        }

        public string Name { get; set; }

        public Boolean ForceToUtc { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DateFormatAttribute : Attribute
    {
        /// <summary>
        /// The default pattern "yyyy/MM/dd" is a .NET custom format, so '/' is replaced by the
        /// current culture's date separator when formatting. MaskFormat and MaskBy start as null.
        /// </summary>
        public DateFormatAttribute(String format = "yyyy/MM/dd")
        {
            Format = format;
        }

        public String Format { get; set; }
        public String MaskFormat { get; set; }

        public String MaskBy { get; set; }

    }

    [AttributeUsage(AttributeTargets.Property)]
    public class MaskAttribute : Attribute
    {

        /// <summary>
        /// This form leaves MaskBy as '\0' and MaskAll as null, unlike the other constructor, which
        /// defaults MaskBy to '*'.
        /// </summary>
        public MaskAttribute() { }
        public MaskAttribute(int? maskAll, char maskBy = '*')
        {
            this.MaskBy = maskBy;
            this.MaskAll = maskAll;
        }
        public char MaskBy { get; set; }
        public int? MaskAll { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NullToDbNullAttribute : Attribute
    {
        public NullToDbNullAttribute(bool value)
        {
            Value = value;
        }

        public bool Value { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DisplayNameAttribute : Attribute
    {

        public DisplayNameAttribute(String Name)
        {
            this.DisplayName = Name;
        }

        public string DisplayName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TableNameAttribute : Attribute
    {
        public string Value { get; private set; }

        /// <summary>
        /// The name is stored exactly as given, so its case and spelling must match what the
        /// database expects.
        /// </summary>
        public TableNameAttribute(string tableName)
        {
            this.Value = tableName;
        }

    }

    /// <summary>
    /// A marker attribute with no data; only its presence matters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableNameHasSuffixAttribute : Attribute
    {
        public TableNameHasSuffixAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class KeyFieldAttribute : Attribute
    {
        public IEnumerable<String> Value { get; private set; }

        /// <summary>
        /// Accepts a comma-separated list. For example, "Id, Code " becomes ["Id", "Code"] after
        /// splitting and trimming each piece.
        /// </summary>
        public KeyFieldAttribute(string keyField)
        {
            Value = keyField.Split(',').AsEnumerable();
            // Select is deferred, so the trimming reruns on every enumeration of Value rather than
            // once here.
            Value = Value.Select(v => v.TrimStart().TrimEnd());
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AutoIncrementFieldAttribute : Attribute
    {
        public string Value { get; private set; }

        public AutoIncrementFieldAttribute(string autoIncrement)
        {
            this.Value = autoIncrement;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OrderByAttribute : Attribute
    {
        public string Value { get; private set; }

        /// <summary>
        /// Unlike KeyFieldAttribute, the text is kept unsplit. For example, WbirtmpModel keeps
        /// "Rtmp001,Rtmp002" as a single string.
        /// </summary>
        public OrderByAttribute(string orderBy)
        {
            this.Value = orderBy;
        }

    }

    /// <summary>
    /// A marker attribute with no data. ActiveRecordBase carries it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ExplicitColumnsAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {

    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NullDisplayAttribute : Attribute
    {

        /// <summary>
        /// The display text defaults to an empty string when no argument is given.
        /// </summary>
        public NullDisplayAttribute(string display = "")
        {
            Display = display;
        }

        public string Display { get; set; }

    }

    /// <summary>
    /// Derives from ColumnAttribute, so reflection queries for ColumnAttribute also return this
    /// type. Code that must treat result columns differently has to test the concrete type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ResultColumnAttribute : ColumnAttribute
    {

        public ResultColumnAttribute() : base()
        {
        }

        public ResultColumnAttribute(String name) : base(name)
        {
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class RequiredFieldAttribute : System.Attribute
    {
        /// <summary>
        /// Defaults to ValidateAt.AllTheTime, while the ROC, currency and zero-display attributes
        /// below default to ValidateAt.Client.
        /// </summary>
        public RequiredFieldAttribute(ValidateAt validateTime = ValidateAt.AllTheTime)
        {
            ValidateTime = validateTime;
        }
        public ValidateAt ValidateTime { get; set; }
    }

    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class MaxStringLengthAttribute : System.Attribute
    {

        /// <summary>
        /// This form leaves StringLength at 0 and ValidateTime at the default ValidateAt value.
        /// </summary>
        public MaxStringLengthAttribute()
        {
        }

        public MaxStringLengthAttribute(ValidateAt validateTime, int length)
        {
            this.StringLength = length;
            this.ValidateTime = validateTime;
        }

        /// <summary>
        /// Chains to the two-argument constructor with ValidateAt.AllTheTime.
        /// </summary>
        public MaxStringLengthAttribute(int length) : this(ValidateAt.AllTheTime, length)
        {
        }
        public int StringLength { get; set; }
        public ValidateAt ValidateTime { get; set; }
    }


    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class ValidStringValueAttribute : System.Attribute
    {

        /// <summary>
        /// This form leaves Value as a null array.
        /// </summary>
        public ValidStringValueAttribute()
        {
        }

        public ValidStringValueAttribute(ValidateAt validateTime, String[] value)
        {
            this.Value = value;
            this.ValidateTime = validateTime;
        }

        public String[] Value { get; set; }
        public ValidateAt ValidateTime { get; set; }
    }

    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class ROCYearAttribute : System.Attribute
    {
        public ROCYearAttribute(ValidateAt validateTime = ValidateAt.Client)
        {
            ValidateTime = validateTime;
        }
        public ValidateAt ValidateTime { get; set; }
    }

    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class ROCYearMonthAttribute : System.Attribute
    {
        public ROCYearMonthAttribute(ValidateAt validateTime = ValidateAt.Client)
        {
            ValidateTime = validateTime;
        }
        public ValidateAt ValidateTime { get; set; }
    }


    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class DecimalPrecisionAttribute : System.Attribute
    {

        /// <summary>
        /// Defaults are precision 26 and scale 0, with an empty ScaleType so the Scale getter keeps
        /// the stored value.
        /// </summary>
        public DecimalPrecisionAttribute()
        {
            Precision = 26;
            Scale = 0;
            ScaleType = "";
            this.ValidateTime = ValidateAt.AllTheTime;
        }

        public DecimalPrecisionAttribute(ValidateAt validateTime, int precision, int scale)
        {
            Precision = precision;
            Scale = scale;
            ScaleType = "";
            this.ValidateTime = validateTime;
        }

        /// <summary>
        /// Scale starts at 0 here, but once ScaleType passes the check, every read of Scale
        /// replaces it with the value from the environment.
        /// </summary>
        public DecimalPrecisionAttribute(String scaleType, int precision = 26, ValidateAt validateTime = ValidateAt.AllTheTime)
        {
            Precision = precision;
            Scale = 0;
            ScaleType = scaleType;
            this.ValidateTime = validateTime;
        }

        public int Precision { get; set; }
        private int _scale { get; set; }
        /// <summary>
        /// When ScaleType passes IsNotNullAndTrimEmpty, each read calls
        /// CoreEnvironment.GetDecimalScale and stores the result in _scale. That result overrides
        /// anything written through the setter. Otherwise the last value set is returned.
        /// </summary>
        public int Scale
        {
            get
            {
                if (ScaleType.IsNotNullAndTrimEmpty())
                {
                    _scale = CoreEnvironment.GetDecimalScale(ScaleType);
                }
                return _scale;
            }
            set
            {
                this._scale = value;
            }
        }
        public String ScaleType { get; set; }
        public ValidateAt ValidateTime { get; set; }
    }

    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class CurrencyAttribute : System.Attribute
    {

        public CurrencyAttribute(ValidateAt validateTime = ValidateAt.Client)
        {
            this.ValidateTime = validateTime;
        }
        public ValidateAt ValidateTime { get; set; }
    }


    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class ZeroDisplaySpaceAttribute : System.Attribute
    {

        public ZeroDisplaySpaceAttribute(ValidateAt validateTime = ValidateAt.Client)
        {
            this.ValidateTime = validateTime;
        }
        public ValidateAt ValidateTime { get; set; }
    }


    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class MaxIntValueAttribute : System.Attribute
    {

        /// <summary>
        /// This form leaves Value at 0 and ValidateTime at the default ValidateAt value. The same
        /// holds for MinIntValueAttribute.
        /// </summary>
        public MaxIntValueAttribute()
        {
        }

        public MaxIntValueAttribute(ValidateAt validateTime, int value)
        {
            this.Value = value;
            this.ValidateTime = validateTime;
        }

        public int Value { get; set; }
        public ValidateAt ValidateTime { get; set; }
    }


    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class MinIntValueAttribute : System.Attribute
    {

        public MinIntValueAttribute()
        {
        }

        public MinIntValueAttribute(ValidateAt validateTime, int value)
        {
            this.Value = value;
            this.ValidateTime = validateTime;
        }

        public int Value { get; set; }
        public ValidateAt ValidateTime { get; set; }
    }

    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class ValidIntValueAttribute : System.Attribute
    {

        public ValidIntValueAttribute()
        {
        }

        /// <summary>
        /// The allowed values are kept as given. The parameterless form leaves Value null.
        /// </summary>
        public ValidIntValueAttribute(ValidateAt validateTime, int[] value)
        {
            this.Value = value;
            this.ValidateTime = validateTime;
        }

        public int[] Value { get; set; }
        public ValidateAt ValidateTime { get; set; }
    }
}
