/*
 * Holds the decimal places for several amount and quantity settings and rounds and formats
 * decimals with them. Each setting returns its stored value when one was assigned and
 * DefaultPrecision otherwise, so unset settings follow later changes to DefaultPrecision. Round
 * methods round half away from zero and turn null into 0. Format1 variants drop trailing zeros,
 * Format2 variants show exactly that many places with group separators, and RoundFormat variants
 * round first so the text matches the rounded value. Only Lpdt036 also caches a power of ten,
 * which Lpdt036Format3 uses to floor values.
 */
using System;
using Winton.Core;

namespace Winton.Apos.Service.Pcl.Function
{
    public class PrecisionService
    {
        /// <summary>
        /// Read by every setting getter whose value was never assigned. Because this is a public
        /// field, changing it affects those settings at once.
        /// </summary>
        public int DefaultPrecision = 2;

        #region Lpdt036小数精位数

        /// <summary>
        /// Null means never assigned; the public getter then falls back to DefaultPrecision.
        /// </summary>
        private int? _Lpdt036 { get; set; }

        public int Lpdt036
        {
            get
            {
                if (_Lpdt036 != null)
                    return _Lpdt036.Value;
                return DefaultPrecision;
            }
            set
            {
                _Lpdt036 = value;
                // Caches 10^value for Lpdt036Format3, so 4 gives 10000. Convert.ToInt32 throws
                // OverflowException for values above 9, so this setter accepts at most 9 places.
                Lpdt036Pow = Convert.ToInt32(Math.Pow(10, value));
            }
        }

        /// <summary> Math.Pow(10 , Lpdt036) </summary>
        public int Lpdt036Pow { set; get; }

        #endregion Lpdt036小数精位数

        #region Lpdt037小数精位数

        private int? _Lpdt037 { get; set; }

        public int Lpdt037
        {
            get
            {
                if (_Lpdt037 != null)
                    return _Lpdt037.Value;
                return DefaultPrecision;
            }
            set
            {
                _Lpdt037 = value;
            }
        }

        #endregion Lpdt037小数精位数

        #region Lpdt042小数精位数

        private int? _Lpdt042 { get; set; }

        public int Lpdt042
        {
            get
            {
                if (_Lpdt042 != null)
                    return _Lpdt042.Value;
                return DefaultPrecision;
            }
            set
            {
                _Lpdt042 = value;
            }
        }

        #endregion Lpdt042小数精位数

        #region Lpdt043小数精位数

        private int? _Lpdt043 { get; set; }

        public int Lpdt043
        {
            get
            {
                if (_Lpdt043 != null)
                    return _Lpdt043.Value;
                return DefaultPrecision;
            }
            set
            {
                _Lpdt043 = value;
            }
        }

        #endregion Lpdt043小数精位数

        #region Lpdt044小数精位数

        private int? _Lpdt044 { get; set; }

        public int Lpdt044
        {
            get
            {
                if (_Lpdt044 != null)
                    return _Lpdt044.Value;
                return DefaultPrecision;
            }
            set
            {
                _Lpdt044 = value;
            }
        }

        #endregion Lpdt044小数精位数

        #region Lpdt045小数精位数

        private int? _Lpdt045 { get; set; }

        public int Lpdt045
        {
            get
            {
                if (_Lpdt045 != null)
                    return _Lpdt045.Value;
                return DefaultPrecision;
            }
            set
            {
                _Lpdt045 = value;
            }
        }

        #endregion Lpdt045小数精位数

        #region Lpdt046小数精位数

        private int? _Lpdt046 { get; set; }

        public int Lpdt046
        {
            get
            {
                if (_Lpdt046 != null)
                    return _Lpdt046.Value;
                return DefaultPrecision;
            }
            set
            {
                _Lpdt046 = value;
            }
        }

        #endregion Lpdt046小数精位数

        #region String format

        /// <summary>
        /// Builds a custom format of "0." followed by one '#' per place, so 3 gives "0.###". That
        /// means at least one integer digit and up to three decimals with trailing zeros dropped,
        /// so 1.50 prints as "1.5".
        /// </summary>
        public string Format1(int precision)
        {
            var format = "0.";
            for (var i = 0; i < precision; i++)
            {
                format += "#";
            }
            return format;
        }

        public string Format2(int precision)
        {
            // Standard numeric format with group separators and exactly that many decimals. With 2
            // places, 1234.5 renders as "1,234.50" under a culture that uses comma grouping and
            // dot decimals.
            return $"N{precision}";
        }

        #endregion String format

        #region lpd1036

        public decimal Lpdt036Round(decimal? number)
        {
            if (number != null)
            {
                // Rounds half away from zero: 2.345 at 2 places gives 2.35, where the default
                // banker's rounding would give 2.34. Math.Round accepts only 0 to 28 places and
                // throws ArgumentOutOfRangeException otherwise. Null returns 0 rather than null.
                return Math.Round(number.Value, Lpdt036, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        public decimal Lpdt037Round(decimal? number)
        {
            if (number != null)
            {
                return Math.Round(number.Value, Lpdt037, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        public decimal Lpdt042Round(decimal? number)
        {
            if (number != null)
            {
                return Math.Round(number.Value, Lpdt042, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        public decimal Lpdt043Round(decimal? number)
        {
            if (number != null)
            {
                return Math.Round(number.Value, Lpdt043, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        public decimal Lpdt044Round(decimal? number)
        {
            if (number != null)
            {
                return Math.Round(number.Value, Lpdt044, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        public decimal Lpdt045Round(decimal? number)
        {
            if (number != null)
            {
                return Math.Round(number.Value, Lpdt045, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        public decimal Lpdt046Round(decimal? number)
        {
            if (number != null)
            {
                return Math.Round(number.Value, Lpdt046, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        /// <summary>
        /// Null formats as 0. No explicit rounding happens here, only what the format string itself
        /// does when it cuts off extra digits.
        /// </summary>
        public string Lpdt036Format1(decimal? number) => (number ?? 0).ToString(Format1(Lpdt036));

        public string Lpdt037Format1(decimal? number) => (number ?? 0).ToString(Format1(Lpdt037));

        public string Lpdt042Format1(decimal? number) => (number ?? 0).ToString(Format1(Lpdt042));

        public string Lpdt043Format1(decimal? number) => (number ?? 0).ToString(Format1(Lpdt043));

        public string Lpdt044Format1(decimal? number) => (number ?? 0).ToString(Format1(Lpdt044));

        public string Lpdt045Format1(decimal? number) => (number ?? 0).ToString(Format1(Lpdt045));

        public string Lpdt046Format1(decimal? number) => (number ?? 0).ToString(Format1(Lpdt046));

        /// <summary>
        /// Rounds with the same precision first so the text shows the half-away-from-zero result,
        /// so 0.125 at 2 places becomes "0.13".
        /// </summary>
        public string Lpdt036RoundFormat1(decimal? number) => Lpdt036Format1(Lpdt036Round(number));

        public string Lpdt037RoundFormat1(decimal? number) => Lpdt037Format1(Lpdt037Round(number));

        public string Lpdt042RoundFormat1(decimal? number) => Lpdt042Format1(Lpdt042Round(number));

        public string Lpdt043RoundFormat1(decimal? number) => Lpdt043Format1(Lpdt043Round(number));

        public string Lpdt044RoundFormat1(decimal? number) => Lpdt044Format1(Lpdt044Round(number));

        public string Lpdt045RoundFormat1(decimal? number) => Lpdt045Format1(Lpdt045Round(number));

        public string Lpdt046RoundFormat1(decimal? number) => Lpdt046Format1(Lpdt046Round(number));

        /// <summary>
        /// Null formats as 0, using Format2's fixed places and group separators.
        /// </summary>
        public string Lpdt036Format2(decimal? number) => (number ?? 0).ToString(Format2(Lpdt036));

        public string Lpdt037Format2(decimal? number) => (number ?? 0).ToString(Format2(Lpdt037));

        public string Lpdt042Format2(decimal? number) => (number ?? 0).ToString(Format2(Lpdt042));

        public string Lpdt043Format2(decimal? number) => (number ?? 0).ToString(Format2(Lpdt043));

        public string Lpdt044Format2(decimal? number) => (number ?? 0).ToString(Format2(Lpdt044));

        public string Lpdt045Format2(decimal? number) => (number ?? 0).ToString(Format2(Lpdt045));

        public string Lpdt046Format2(decimal? number) => (number ?? 0).ToString(Format2(Lpdt046));

        public string Lpdt036RoundFormat2(decimal? number) => Lpdt036Format2(Lpdt036Round(number));

        public string Lpdt037RoundFormat2(decimal? number) => Lpdt037Format2(Lpdt037Round(number));

        public string Lpdt042RoundFormat2(decimal? number) => Lpdt042Format2(Lpdt042Round(number));

        public string Lpdt043RoundFormat2(decimal? number) => Lpdt043Format2(Lpdt043Round(number));

        public string Lpdt044RoundFormat2(decimal? number) => Lpdt044Format2(Lpdt044Round(number));

        public string Lpdt045RoundFormat2(decimal? number) => Lpdt045Format2(Lpdt045Round(number));

        public string Lpdt046RoundFormat2(decimal? number) => Lpdt046Format2(Lpdt046Round(number));

        /// <summary>
        /// 向下取整
        /// </summary>
        public string Lpdt036Format3(decimal? number)
        {
            // Uses the cached power when Lpdt036 was assigned; otherwise it computes the power
            // from the getter, which covers the DefaultPrecision case where Lpdt036Pow is still 0.
            var pow = Lpdt036Pow != 0 ? Lpdt036Pow : Convert.ToInt32(Math.Pow(10, Lpdt036));
            // Scales up, floors and scales back down, so values are cut toward negative infinity:
            // at 2 places, 1.239 gives 1.23 and -1.231 gives -1.24. N-format then shows exactly
            // those places.
            return (Math.Floor((number ?? 0) * pow) / pow).ToString(Format2(Lpdt036));
        }

        #endregion lpd1036
    }
}
